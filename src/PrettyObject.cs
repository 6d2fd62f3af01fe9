/*
 * Holds display settings as public serialized fields, each with a property wrapper whose setter
 * throws away any value assigned to it, so changes have to go through the fields.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
[AddComponentMenu("Pretty Objects/Pretty Object")]

public class PrettyObject : MonoBehaviour
{
    [SerializeField, Header("Background")]
    public Color32 backgroundColor = new Color32(255, 255, 255, 255);
    /// <summary>
    /// Forces alpha to 255, so a transparent colour still reads as opaque; for example (10, 20, 30,
    /// 0) is returned as (10, 20, 30, 255).
    /// </summary>
    public Color32 BackgroundColor { get { return new Color32(backgroundColor.r, backgroundColor.g, backgroundColor.b, 255); } set { } }

    [SerializeField, Header("Text")]
    public Font font;
    public Font Font { get { return this.font; } set { } }


    [SerializeField]
    public Color32 textColor = new Color32(255, 255, 255, 255);
    public Color32 TextColor { get { return this.textColor; } set { } }

    /// <summary>
    /// The Inspector limits the size to the range 1 to 16.
    /// </summary>
    [Range(1, 16)]
    [SerializeField]
    public int fontSize = 12;
    public int FontSize { get { return this.fontSize; } set { } }

    [SerializeField]
    public FontStyle fontStyle;
    public FontStyle FontStyle { get { return this.fontStyle; } set { } }




    [SerializeField]
    public TextAnchor alignment;
    public TextAnchor Alignment { get { return this.alignment; } set { } }


    [SerializeField]
    public bool textDropShadow;
    public bool TextDropShadow { get { return this.textDropShadow; } set { } }



    private void OnValidate()
    {

    }
    [ContextMenu("Edit Editor Window")]
    void DoSomething()
    {

    }
}
