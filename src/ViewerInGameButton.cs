using UnityEngine;

/// <summary>
/// Button of the spectator screen: ExitWatch leaves the room for the lobby, JoinGame leaves it and
/// logs in to a game with the player's name, NotMic turns the player's live voice on and off (the
/// live tip shows while it is on).
/// </summary>
public class ViewerInGameButton : MonoBehaviour
{
    public enum ButtonType
    {
        ExitWatch,
        JoinGame,
        NotMic,
    }

    public static ViewerInGameUIPanel SelfPanel;

    public ButtonType Button;

    void OnClick()
    {
        switch (Button)
        {
            case ButtonType.ExitWatch:
            case ButtonType.JoinGame:
                NetManager.instance.Disconnect(true);
                PlayerManager.instance = null;
                UICenter.instance.ChangePanel(UIPanelType.GameName);
                if (Button == ButtonType.JoinGame)
                    NetworkUpdater.instance.Login(LocalDataManager.PlayerName);
                break;
            case ButtonType.NotMic:
                MicPhoneCenterPlugins mic = MicPhoneCenterPlugins.instance;
                if (mic == null)
                    break;
                UINetData.Instance.IsLiving = !UINetData.Instance.IsLiving;
                if (UINetData.Instance.IsLiving)
                    mic.StartLive();
                else if (mic.isLiving)
                    mic.StopLive();
                SelfPanel.ShowLiveTip(UINetData.Instance.IsLiving);
                break;
        }
    }
}
