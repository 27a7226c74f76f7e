/*
 * Stores a scene's number, a 32-byte name buffer, a validity flag and a comment, exposing them as
 * display strings.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DordeTec
{
    public class Scene
    {
        public int sceneNum;
        public byte[] byteName = new byte[32];
        private string _rawName;
        public bool isValid;
        public string rawComment;

        public Scene(int value) { sceneNum = value; rawName = ""; rawComment = ""; }

        public string sceneNumText
        {
            get { return sceneNum.ToString(); }
            // int.Parse throws on text that is not a whole number.
            set { sceneNum = int.Parse(value); }
        }

        public string sceneValidYN
        {
            get { if(isValid) {return "Yes";} else {return "No";}}
        }

        public string rawName
        {
            get 
            {
                try
                {
                    _rawName = System.Text.Encoding.UTF8.GetString(byteName);
                    // Cuts at the first null; a name filling all 32 bytes has none, so Remove(-1)
                    // throws and the getter returns "ERR".
                    _rawName = _rawName.Remove(_rawName.IndexOf("\0"));
                    return _rawName;
                }
                catch (Exception) { return "ERR"; }
            }
            // Pads with nulls to 32 characters and ASCII-encodes, so the buffer grows beyond 32
            // bytes if the name is longer.
            set { byteName = System.Text.Encoding.ASCII.GetBytes(value.PadRight(32, '\0')); }
        }

        public string sceneName
        {
            get { return rawName; }
            set { rawName = value; }
        }

        public string sceneComment
        {
            get 
            {
                // Only the text before the first tab is shown.
                if (rawComment.IndexOf("\t") >= 0) { return rawComment.Substring(0, rawComment.IndexOf("\t")); } else { return rawComment; }
            }
            set { rawComment = value; }
        }
    }
}
