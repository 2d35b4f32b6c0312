// Stand-in for Unity's UI module (namespace UnityEngine.UI): only the members that MainScript calls.
// Setting a button's colours or a text prints the object's name and what it now shows.
using System;

namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public Color normalColor;
    }

    public class Button : Component
    {
        ColorBlock block;

        public ColorBlock colors
        {
            get => block;
            set
            {
                block = value;
                Console.WriteLine(name + " " + value.normalColor);
            }
        }
    }

    public class Text : Component
    {
        string shown;

        public string text
        {
            get => shown;
            set
            {
                shown = value;
                Console.WriteLine(name + ": " + value);
            }
        }
    }
}
