using UnityEngine;

public class Spawner : MonoBehaviour
{
    public GameObject m_gracz;
    public GameObject m_jednostkaPrefab;

    public float m_czasSpawnowania;
    public float m_czasDoSpawnu;
    public float m_minDystansGracza;

    private void Start()
    {
        // Start overwrites any inspector value with 10.
        m_minDystansGracza = 10;
    }

    void Update()
    {
        // Looked up by tag every frame; with no object tagged Player, the distance line throws.
        m_gracz = GameObject.FindGameObjectWithTag("Player");
        // sprawdza czy odleg³oœæ bohatera od spawnera jest wiêksza ni¿ minimalna potrzebna do stworzenia przeciwnika
        float odleglosc = Vector2.Distance(m_gracz.transform.position, transform.position);
        // Spawns only while the player is more than m_minDystansGracza away; the countdown pauses
        // while the player is near. A starting m_czasDoSpawnu of 0 spawns at once, then one unit
        // every m_czasSpawnowania seconds.
        if(odleglosc > m_minDystansGracza)
        {
            // odlicza czas do kolejnego spawnu
            if (m_czasDoSpawnu > 0)
            {
                m_czasDoSpawnu -= Time.deltaTime;
            }
            // spawnuje przeciwnika
            if(m_czasDoSpawnu <= 0)
            {
                Instantiate(m_jednostkaPrefab, transform.position, Quaternion.identity);
                m_czasDoSpawnu = m_czasSpawnowania;
            }
        }
    }
}
