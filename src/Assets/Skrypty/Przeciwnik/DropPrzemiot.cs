/// <summary>
/// Serializable item id and drop value, listed per enemy in m_drop.
/// </summary>
[System.Serializable]
public class DropPrzemiot
{
    public int m_idPrzedmiotu;
    public int m_szansaNaDrop;
}
