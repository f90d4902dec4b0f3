using UnityEngine;

namespace Evolution.GameMenus
{
    /// <summary>
    /// Держит модальные окна своими детьми и показывает или прячет окно по имени.
    /// </summary>
    public class ModalWindowManager : MonoBehaviour
    {
        public void ShowModalWindow(string inName, bool inShow)
        {
            transform.Find(inName).gameObject.SetActive(inShow);
        }
    }
}
