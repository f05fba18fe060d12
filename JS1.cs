/*
 * Unity component exposing a message string and a boolean flag; Start and Update are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class JS1 : MonoBehaviour
{
    public string message = "This is a JavaScript code being accessed trough C#.";

    public bool bool1;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
