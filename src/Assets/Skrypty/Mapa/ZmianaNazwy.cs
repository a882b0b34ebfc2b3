/*
 * Lets the player rename the character. Holding E inside a trigger tagged ZmianaNazwy opens the
 * rename canvas, whose buttons either copy the input field into PlayerController.m_nazwaGracza or
 * just close it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZmianaNazwy : MonoBehaviour
{
    private PlayerController m_playerController;
    private GameObject m_canvasZmianaNazwy;
    private GameObject m_poleTekstowe;

    [HideInInspector]
    public bool m_zmienianieNazwy;

    void Start()
    {
        m_playerController = GetComponent<PlayerController>();

        // GameObject.Find returns only active objects, so both lookups must run before the canvas
        // is deactivated below.
        m_poleTekstowe = GameObject.Find("InputFieledNowaNazwa");

        m_canvasZmianaNazwy = GameObject.Find("CanvasZmienNazwe");
        m_canvasZmianaNazwy.SetActive(false);

        m_zmienianieNazwy = false;
    }

    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "ZmianaNazwy" && Input.GetKey(KeyCode.E))
        {
            m_zmienianieNazwy = true;
            m_canvasZmianaNazwy.SetActive(true);
        }
    }

    public void ButtonZmienNazwe()
    {
        m_zmienianieNazwy = false;
        // Any text is accepted, including an empty one, and the next autosave writes it to the
        // save file.
        m_playerController.m_nazwaGracza = m_poleTekstowe.GetComponent<InputField>().text;
        m_canvasZmianaNazwy.SetActive(false);
        m_poleTekstowe.GetComponent<InputField>().text = "";

    }

    public void ButtonAnuluj()
    {
        m_zmienianieNazwy = false;
        m_canvasZmianaNazwy.SetActive(false);
    }
}
