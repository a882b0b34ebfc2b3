using UnityEngine;
using UnityEngine.UI;

public class Poziom : MonoBehaviour
{
    Image m_pasekEXP;
    public Text m_iloscEXPT;
    public Text m_poziomT;

    public int m_poziom;
    public float m_iloscEXP;
    public float m_wymaganyEXP;

    ZdrowieGracza m_zdrowieGracza;
    Mana m_mana;

    public GameObject m_prefabNapis;
    // Start is called before the first frame update
    void Start()
    {
        // Start always resets to level 1 with 100 EXP required.
        m_poziom = 1;
        m_wymaganyEXP = 100;
        m_pasekEXP = GameObject.Find("PasekPoziomuPasek").GetComponent<Image>();
        m_zdrowieGracza = GetComponent<ZdrowieGracza>();
        m_mana = GetComponent<Mana>();
    }

    // Update is called once per frame
    void Update()
    {
        // sprawdza czy gracz zebra³ wystarczaj¹c¹ ilosæ punktów doœwiadztenia by mo¿liwe by³o zwiêkszenie poziomu
        if (m_iloscEXP >= m_wymaganyEXP)
        {
            // stworzenie i wy³wietlenie napisu o zwiêkszeniu poziomu
            m_poziom++;
            GameObject poziomNapis = Instantiate(m_prefabNapis, transform.position + new Vector3(0, 0.5f, 0), Quaternion.identity);
            poziomNapis.AddComponent<Rigidbody2D>();
            Rigidbody2D rb = poziomNapis.GetComponent<Rigidbody2D>();
            Transform t = poziomNapis.GetComponent<Transform>();
            t.parent = gameObject.transform;
            TextMesh textMesh = poziomNapis.GetComponent<TextMesh>();
            textMesh.text = "Level up!";
            rb.gravityScale = 0;
            rb.velocity = transform.right * 0.5f;
            Destroy(poziomNapis, 1);
            // Zwiêkszenie punktów do nastêpnego poziomu
            m_iloscEXP -= m_wymaganyEXP;
            // The requirement grows 10% per level: 100, 110, 121, 133.1.
            m_wymaganyEXP += m_wymaganyEXP * 0.1f;
            //ywiêkszenie statystyk przy awansie na wy¿szy poziom
            m_zdrowieGracza.m_maxZdrowie += m_zdrowieGracza.m_podstawoweMaxZdrowie / 3;
            m_zdrowieGracza.m_podstawoweMaxZdrowie = m_zdrowieGracza.m_podstawoweMaxZdrowie + (m_zdrowieGracza.m_podstawoweMaxZdrowie / 3);
            m_mana.m_iloscMaksymalnaMany += m_mana.m_podstawowaIloscMaksymalnaMany / 3;
            m_mana.m_podstawowaIloscMaksymalnaMany = m_mana.m_podstawowaIloscMaksymalnaMany + (m_mana.m_podstawowaIloscMaksymalnaMany / 3);
            // Level-up refills mana and health to the new maximums.
            m_mana.m_iloscMany = m_mana.m_iloscMaksymalnaMany;
            m_zdrowieGracza.m_zdrowie = m_zdrowieGracza.m_maxZdrowie;
        }
        // Ustawia wyœwietlany procentowo pasek postêpu
        m_pasekEXP.fillAmount = m_iloscEXP/m_wymaganyEXP;
        m_poziomT.text = m_poziom.ToString();
        // Values are shown truncated toward zero, e.g. 45.9/110 shows as 45/110.
        int iloscEXPInt = (int)m_iloscEXP;
        int wymaganyEXPInt = (int)m_wymaganyEXP;
        m_iloscEXPT.text = iloscEXPInt + "/" + wymaganyEXPInt;
    }
}
