// Small helpers for building scenes in code, as the editor would lay them out.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static class Build
{
    public static GameObject Obj(string name, GameObject parent, params Type[] types)
    {
        var go = new GameObject(name, types);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        return go;
    }

    public static GameObject UI(string name, GameObject parent, params Type[] types)
    {
        return Obj(name, parent, new[] { typeof(RectTransform) }.Concat(types).ToArray());
    }

    public static GameObject At(this GameObject go, float x, float y)
    {
        go.transform.localPosition = new Vector3(x, y, 0f);
        return go;
    }

    public static GameObject Hidden(this GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    // A button wired the way the editor's On Click list wires it.
    public static GameObject Button(string name, GameObject parent, UnityAction onClick)
    {
        GameObject go = UI(name, parent, typeof(Image), typeof(Button));
        if (onClick != null) go.GetComponent<Button>().onClick.AddListener(onClick);
        return go;
    }

    // A control held down: one call on press, one on release.
    public static GameObject Held(string name, GameObject parent, UnityAction down, UnityAction up)
    {
        GameObject go = UI(name, parent, typeof(Image), typeof(EventTrigger));
        go.GetComponent<EventTrigger>().pointerDown.AddListener(down);
        go.GetComponent<EventTrigger>().pointerUp.AddListener(up);
        return go;
    }

    // A sound the scripts play; playOnAwake plays it whenever its object is shown.
    public static AudioSource Sound(GameObject go, float length, bool loop = false, bool playOnAwake = false)
    {
        var a = go.AddComponent<AudioSource>();
        a.clip = new AudioClip(go.name, length);
        a.loop = loop;
        a.playOnAwake = playOnAwake;
        return a;
    }

    // A text in the six menu languages: English, Portuguese, Spanish, German, Indonesian, Russian.
    public static GameObject Label(GameObject parent, params string[] texts)
    {
        GameObject go = UI("Text", parent, typeof(Text));
        var l = go.AddComponent<button_language>();
        l.englishtext = texts[0]; l.portugesetext = texts[1]; l.spanishtext = texts[2];
        l.germantext = texts[3]; l.indonesiantext = texts[4]; l.russiantext = texts[5];
        return go;
    }
}
