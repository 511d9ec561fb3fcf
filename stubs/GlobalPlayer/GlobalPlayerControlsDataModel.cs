// Stand-in for the GlobalPlayer assembly: the state of the player controls.
using System;

namespace GlobalPlayer
{
    internal class PlayerCommandState
    {
        public bool PlayCommandEnabled { get; set; }

        public bool StopCommandEnabled { get; set; }

        public bool PauseCommandEnabled { get; set; }

        public bool NextCommandEnabled { get; set; }

        public bool PreviousCommandEnabled { get; set; }

        public bool IsPaused { get; set; }
    }

    internal class GlobalPlayerControlsDataModel
    {
        private static readonly GlobalPlayerControlsDataModel instance = new GlobalPlayerControlsDataModel();

        private PlayerCommandState playerCommandState = new PlayerCommandState();

        public static GlobalPlayerControlsDataModel Instance
        {
            get { return instance; }
        }

        public event EventHandler PlayerCommandStateChanged;

        public PlayerCommandState PlayerCommandState
        {
            get { return playerCommandState; }
            set
            {
                if (playerCommandState == value)
                    return;
                playerCommandState = value;
                PlayerCommandStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
