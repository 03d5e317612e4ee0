/*
 * Components on objects that have a MeshFilter or a Terrain add themselves to shared static lists
 * when enabled and remove themselves when disabled. Collect turns those lists into NavMesh build
 * sources, one for each live mesh and terrain, all in area 0. The execution order of -200 makes
 * these callbacks run ahead of scripts with the default order, so the lists are filled before code
 * that builds from them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

[DefaultExecutionOrder(-200)]
public class NavMeshSourceTag : MonoBehaviour {
    /// <summary>
    /// These lists are static, so every tagged object in the scene shares them, and they hold only
    /// components whose objects are currently enabled.
    /// </summary>
    public static List<MeshFilter> m_Meshes = new List<MeshFilter>();
    public static List<Terrain> m_Terrains = new List<Terrain>();

    void OnEnable() {
        var mf = GetComponent<MeshFilter>();
        if (mf != null) {
            m_Meshes.Add(mf);
        }

        var terrain = GetComponent<Terrain>();
        if (terrain != null) {
            m_Terrains.Add(terrain);
        }
    }

    void OnDisable() {
        var mf = GetComponent<MeshFilter>();
        if (mf != null) {
            m_Meshes.Remove(mf);
        }

        var terrain = GetComponent<Terrain>();
        if (terrain != null) {
            m_Terrains.Remove(terrain);
        }
    }

    /// <summary>
    /// The caller's list is cleared first, so its contents are replaced rather than added to.
    /// </summary>
    public static void Collect(ref List<NavMeshBuildSource> sources) {
        sources.Clear();

        for (var i = 0; i < m_Meshes.Count; ++i) {
            var mf = m_Meshes[i];
            // Destroyed Unity objects compare equal to null, so stale entries are skipped rather
            // than passed to the build.
            if (mf == null)
                continue;

            var m = mf.sharedMesh;
            // A MeshFilter with no shared mesh adds no source.
            if (m == null)
                continue;

            var s = new NavMeshBuildSource();
            s.shape = NavMeshBuildSourceShape.Mesh;
            s.sourceObject = m;
            // Meshes use the full local-to-world matrix, so rotation and non-uniform scale carry
            // into the build.
            s.transform = mf.transform.localToWorldMatrix;
            s.area = 0;
            sources.Add(s);
        }

        for (var i = 0; i < m_Terrains.Count; ++i) {
            var t = m_Terrains[i];
            if (t == null)
                continue;

            var s = new NavMeshBuildSource();
            s.shape = NavMeshBuildSourceShape.Terrain;
            s.sourceObject = t.terrainData;
            // Terrain system only supports translation (and uniform scaling)
            s.transform = Matrix4x4.TRS(t.transform.position, Quaternion.identity, Vector3.one);
            s.area = 0;
            sources.Add(s);

        }
    }
}
