/*
 * Fades a sprite in and then out on the plus18 and ripwin scenes, then loads another scene by
 * build index, with the renderer material's alpha as the only fade state. Update adds up time and
 * drives the alpha, and on ripwin it also picks the sprite from PermanentVariables.started. OnGUI
 * draws text only on ripwin, with its alpha copied from the material so text and sprite fade
 * together.
 */
using System;
using UnityEngine;

[Serializable]
public class agerip : MonoBehaviour
{
    /// <summary>
    /// Seconds since this component began updating; nothing here resets it.
    /// </summary>
    public float time;

    public virtual void Update()
    {
        time += Time.deltaTime;
        if (Application.loadedLevelName == "plus18")
        {
            // For the first half second alpha climbs 2 per second, capped at 1, so from 0.3 it
            // reaches 1 after 0.35 s.
            if (time < .5f)
            {
                if (GetComponent<Renderer>().material.color.a >= 1)
                {
                    SetAlpha(1);
                }
                else
                {
                    SetAlpha(GetComponent<Renderer>().material.color.a + (Time.deltaTime * 2));
                }
            }

            // After 2.5 s alpha falls 1 per second, so from 1 it drops to 0.05 near 3.45 s and
            // scene 1 loads.
            if (time > 2.5f) SetAlpha(GetComponent<Renderer>().material.color.a - (Time.deltaTime));

            if (GetComponent<Renderer>().material.color.a <= .05f) Application.LoadLevel(1);
        }

        if (Application.loadedLevelName == "ripwin")
        {
            // The sprite is loaded from Resources by name on every frame, not once.
            if (PermanentVariables.started) ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = (Sprite)Resources.Load("rip1", typeof(Sprite));
            else ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = (Sprite) Resources.Load("YouWin", typeof (Sprite));

            if (time < .5f)
            {
                if (GetComponent<Renderer>().material.color.a >= 1)
                {
                    SetAlpha(1);
                }
                else
                {
                    SetAlpha(GetComponent<Renderer>().material.color.a + (Time.deltaTime * 2));
                }
            }

            // The fade is slower here, 0.5 per second after 3 s, so from 1 it reaches 0.05 near
            // 4.9 s.
            if (time > 3) SetAlpha(GetComponent<Renderer>().material.color.a - (Time.deltaTime * .5f));

            if (GetComponent<Renderer>().material.color.a <= .05f)
                if (PermanentVariables.started) Application.LoadLevel(2);
                else Application.LoadLevel(1);
        }
    }

    public virtual void OnGUI()
    {
        // Uniform GUI scale from screen height, floored at 1: a screen 1080 pixels high gives 1080
        // / 380 * 10 / 16 ≈ 1.78.
        var scalex = Screen.height / 380f * 10 / 16;
        if (scalex < 1)
        {
            scalex = 1;
        }
        var matrix = Matrix4x4.Scale(new Vector3(scalex, scalex, scalex));
        GUI.matrix = matrix;
        GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
        GUILayout.BeginVertical();

        if (Application.loadedLevelName == "ripwin")
        {
            var desc = new GUIStyle();
            desc.fontSize = 15;
            desc.alignment = TextAnchor.MiddleCenter;
            desc.normal.textColor = new Color(1f, 1f, 1f, GetComponent<Renderer>().material.color.a);

            // Dividing by the scale undoes GUI.matrix, so widths in these units still span the
            // real screen.
            float screenWidth = Screen.width/scalex;
            float screenHeight = Screen.height/scalex;

            if (PermanentVariables.started)
            {
                // Each box is a third of the width and starts at w/2 - w/6; the name sits 75 units
                // and the date 30 units above two thirds of the height.
                GUI.Box(
                    new Rect(screenWidth/2 - screenWidth/3/2, screenHeight*2/3 - (desc.fontSize*5), screenWidth/3, 30), RIP.nameRIP,
                    desc);
                GUI.Box(
                    new Rect(screenWidth/2 - screenWidth/3/2, screenHeight*2/3 - (desc.fontSize*2), screenWidth/3, 30), DateTime.Now.ToString(),
                    desc);
            }
            else
            {
                desc.fontSize = 35;
                GUI.Box(
                    new Rect(screenWidth / 2 - screenWidth / 3 / 2, 135, screenWidth / 3, 30), PermanentContinue.players[1].ToString(),
                    desc);
            }
        }

        GUILayout.EndVertical();
        GUILayout.EndArea();
    }

    public virtual void Main()
    {
        SetAlpha(.3f);
    }

    /// <summary>
    /// Color is a struct, so the alpha is set on a copy that is then assigned back to the material.
    /// </summary>
    private void SetAlpha(float alpha)
    {
        Color color = GetComponent<Renderer>().material.color;
        color.a = alpha;
        GetComponent<Renderer>().material.color = color;
    }
}
