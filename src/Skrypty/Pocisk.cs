using UnityEngine;

/// <summary>
/// Projectile holding a damage range and an owner flag. It destroys itself on its first collision
/// with anything.
/// </summary>
public class Pocisk : MonoBehaviour
{
    public int m_atakMinDmg;
    public int m_atakMaxDmg;
    public bool m_atakGracza;
    public string m_odPotwora;
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // niszczenie po kolidacji z innym obiektem
        Destroy(gameObject);
    }
}
