/*
 * Asset data holding a title, an icon and serializable heading, text and link sections, with no
 * behavior of its own.
 */
using System;
using UnityEngine;

public class Readme : ScriptableObject
{
    [Serializable]
    public class Section
    {
        public string heading, text, linkText, url;
    }

    public Texture2D icon;

    public string title;

    public Section[] sections;

    public bool loadedLayout;
}
