/*
 * A click fires the kick matching the arrow's current rotation index.
 */
using UnityEngine;

public class botonpatear : MonoBehaviour
{
    public arrow_controller ArrowController;
    void OnMouseDown()
    {
        ArrowController.Patear();
    }
}
