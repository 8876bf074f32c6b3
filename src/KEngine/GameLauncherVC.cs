/*
 * Implements the launcher viewer with NGUI widgets: a progress slider, a hint label and a
 * two-button message box. ShowDialogue fills in and shows the box, then returns a WaitForConfirm
 * built from two checks against the last clicked button. Both buttons record their clicks through
 * OnClickOption. CloseDialogue only hides the panel.
 */
using UnityEngine;

namespace KEngine
{
    /// <summary>
    /// GameLauncherVC挂在启动场景的UICamera相机物体上。
    /// 一般只挂在一个即可。
    /// </summary>
    public class GameLauncherVC : BaseLauncherViewer
    {
        public UISlider slider;
        public UILabel hintLbl;
        public GameObject messageBoxPanel;
        public UILabel titleLbl;
        public UILabel contentLbl;
        public UIButton boxLeftBtn;
        public UIButton boxRightBtn;

        private UIButton _lastClickBtn;
        void Awake()
        {
            // Every serialized widget field must be assigned, because Awake uses them without null
            // checks.
            messageBoxPanel.SetActive(false);
            slider.value = 0;
            hintLbl.text = string.Empty;
            EventDelegate.Set(boxLeftBtn.onClick, OnClickOption);
            EventDelegate.Set(boxRightBtn.onClick, OnClickOption);
        }
        void OnClickOption()
        {
            // UIButton.current is the button whose onClick is firing, which lets one handler serve
            // both buttons.
            _lastClickBtn = UIButton.current;
        }

        public override void ShowMsg(string msg)
        {
            Log.Info(msg);
            hintLbl.text = msg;
        }

        public override void SetProgress(float val)
        {
            slider.value = val;
        }
        public override WaitForConfirm ShowDialogue(string title, string msg, string leftBtnStr, string rightBtnStr)
        {
            // Cleared so that a click from an earlier dialogue cannot complete the new wait.
            _lastClickBtn = null;
            Log.Info("title:{0}\nmsg:{1}", title, msg);
            messageBoxPanel.SetActive(true);
            titleLbl.text = title;
            contentLbl.text = msg;
            // With no right label, the left button sits alone at the panel's origin. Otherwise it
            // shifts 136 units left to sit beside the right button.
            if (string.IsNullOrEmpty(rightBtnStr))
            {
                boxLeftBtn.label.text = leftBtnStr;
                boxLeftBtn.transform.localPosition = Vector3.zero;
                boxRightBtn.gameObject.SetActive(false);
            }
            else
            {
                boxLeftBtn.label.text = leftBtnStr;
                boxLeftBtn.transform.localPosition = new Vector3(-136, 0);
                boxRightBtn.label.text = rightBtnStr;
                boxRightBtn.gameObject.SetActive(true);
            }
            return new WaitForConfirm(() => { return _lastClickBtn == boxLeftBtn; }, () => { return _lastClickBtn == boxRightBtn; });
        }
        public override void CloseDialogue()
        {
            messageBoxPanel.SetActive(false);
        }
    }
}
