/*
 * Holds one player's health-bar state (id, color, a fill value kept within 0..1 and a draw flag);
 * setting Color calls refresh, which re-runs Start to raise the draw flag again.
 */
using UnityEngine.UI;
using UnityEngine;

namespace CustomerHPBar
{
    public class HPBarControl : MonoBehaviour
    {
        private int _idPlayer;
        private HPBarColor _eColor;
        private float _fValue = 1;
        private float _fHeight;
        private bool _bDraw;

        public int idPlayer
        {
            get { return _idPlayer; }
            set { _idPlayer = value; }
        }
        public HPBarColor Color
        {
            get { return _eColor; }
            set
            {
                _eColor = value;
                refresh();
            }
        }
        public void setValue(float fValue)
        {
            // Clamps to the 0..1 range, so 1.4 becomes 1 and -0.2 becomes 0.
            _fValue = Mathf.Min(Mathf.Max(0, fValue), 1);
        }
        public void refresh() 
        {
            Start();
        }
        void Start()
        {
            _bDraw = true;
        }
    }
}
