/*
 * Controls the in-game HUD and death screen: Start shows only the HUD. ButtonKontynuacja resets
 * the save through m_zapis before loading scene 0, while ButtonMenu loads it without resetting.
 */
using UnityEngine;

public class MenuGry : MonoBehaviour
{
    public ZapisywanieStanuGry m_zapis;
    public GameObject m_canvasRIP;
    public GameObject m_canvasHUD;
    private void Start()
    {
        m_canvasRIP.SetActive(false);
        m_canvasHUD.SetActive(true);
    }

    public void ButtonKontynuacja()
    {
        m_zapis.UsunPostac();
        Application.LoadLevel(0);
    }

    public void ButtonMenu()
    {
        Application.LoadLevel(0);
    }
}
