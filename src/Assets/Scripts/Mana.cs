/*
 * Regenerates a mana pool each frame and shows it as a fill bar and "current/max" text. Base
 * regeneration and base maximum are raised by bonuses read from the Statystyki component on the
 * same object. Those totals are recomputed at the end of Update, so a stat change takes effect on
 * the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mana : MonoBehaviour
{
    Statystyki m_statystyki;

    public Image m_pasekMana;
    public Text m_iloscManyT;
    public float m_iloscMany;
    public float m_podstawowaIloscMaksymalnaMany;
    public float m_iloscMaksymalnaMany;
    public float m_predkoscRegeneracjiPodstawowa;
    public float m_predkoscRegeneracji;

    void Start ()
    {
        m_statystyki = GetComponent<Statystyki>();
    }
	
	void Update ()
    {
        // The rate is divided by ten and scaled by frame time, so a rate of 20 adds 2 mana per
        // second. One step can overshoot the maximum, and the clamp below trims it back.
        if (m_iloscMany < m_iloscMaksymalnaMany)           
            m_iloscMany += (m_predkoscRegeneracji / 10 * Time.deltaTime);

        if (m_iloscMany > m_iloscMaksymalnaMany)
        {
            m_iloscMany = m_iloscMaksymalnaMany;
        }

        m_pasekMana.fillAmount = m_iloscMany / m_iloscMaksymalnaMany;

        // Casting to int truncates, so 9.8 of 50 is shown as "9/50".
        int iloscManyInt = (int)m_iloscMany;
        int maxIloscManyInt = (int)m_iloscMaksymalnaMany;

        m_iloscManyT.text = iloscManyInt.ToString() + "/" + maxIloscManyInt.ToString();

        m_predkoscRegeneracji = m_predkoscRegeneracjiPodstawowa + m_statystyki.m_predkoscOdnawianiaMany;
        m_iloscMaksymalnaMany = m_podstawowaIloscMaksymalnaMany + m_statystyki.m_dodatkowaMana;
    }
}
