/*
 * Deactivates its own GameObject when ApagaOsContactos is called, hiding it.
 */
using UnityEngine;

public class ContactosAnimation : MonoBehaviour
{
    public void ApagaOsContactos()
    {
        this.gameObject.SetActive(false);
    }
}
