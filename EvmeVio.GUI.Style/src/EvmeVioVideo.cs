/*
 * Creates a VideoShockwavePlayer that has already been asked to play the given video id. Any
 * failure while creating or starting it is rethrown as an Exception with the message "cannot
 * create videoplayer", with the original as the inner exception.
 */
using System;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Properties;

namespace EvmeVio.GUI.Style
{
    public static class EvmeVioVideo
    {
        public static VideoShockwavePlayer GetYoutubeplayer(String id)
        {
            try
            {
                var videoShockwavePlayer = new VideoShockwavePlayer();
                videoShockwavePlayer.PlayYoutubeVideo(id);
                return videoShockwavePlayer;
            }
            catch (Exception ex)
            {

                throw new Exception("cannot create videoplayer", ex);
            }
            
        }
    }
}
