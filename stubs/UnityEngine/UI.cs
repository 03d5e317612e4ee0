// Stand-in for the Unity engine: UI graphics and the pointer handlers that the host calls.
namespace UnityEngine
{
    /// <summary>The alpha a graphic is drawn with, which CrossFadeAlpha moves.</summary>
    public class CanvasRenderer
    {
        internal float from = 1f, to = 1f;
        internal double start, duration;

        public float GetAlpha()
        {
            double k = duration <= 0 ? 1 : System.Math.Min(1, (Engine.now - start) / duration);
            return (float)(from + (to - from) * k);
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public CanvasRenderer canvasRenderer { get; private set; } = new CanvasRenderer();

        internal override void Cloned() { canvasRenderer = new CanvasRenderer { from = canvasRenderer.GetAlpha(), to = canvasRenderer.GetAlpha() }; }

        /// <summary>Moves the alpha from where it is now to the target over the duration.</summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            canvasRenderer.from = canvasRenderer.GetAlpha();
            canvasRenderer.to = alpha;
            canvasRenderer.start = Engine.now;
            canvasRenderer.duration = duration;
        }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
