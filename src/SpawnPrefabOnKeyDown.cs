/*
 * Spawns m_Prefab at this object's position and rotation once per press of m_KeyCode, and does
 * nothing while no prefab is set.
 */
using UnityEngine;

public class SpawnPrefabOnKeyDown : MonoBehaviour {
    public GameObject m_Prefab;
    public KeyCode m_KeyCode;

    void Update() {
        if (Input.GetKeyDown(m_KeyCode) && m_Prefab != null) {
            Instantiate(m_Prefab, transform.position, transform.rotation);
        }
    }
}
