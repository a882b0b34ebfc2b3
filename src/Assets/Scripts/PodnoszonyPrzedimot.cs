/*
 * Destroys a dropped item object when its countdown reaches zero, or at once if its id is 0.
 */
using UnityEngine;

public class PodnoszonyPrzedimot : MonoBehaviour
{
    public int m_id;
    public float m_czasZycia;

    private void Update()
    {
        m_czasZycia -= Time.deltaTime;
        if (m_czasZycia <= 0)
            Destroy(this.gameObject);

        if(m_id == 0)
            Destroy(this.gameObject);

    }
}
