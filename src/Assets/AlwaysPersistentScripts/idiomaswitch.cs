/*
 * Acts as a language picker. Each frame, every instance fades the selected language's object
 * toward full alpha and the other languages' objects toward 0.3. When the mouse is held over its
 * own bounds, it sets PermanentVariables.selectidioma from its name and saves it under the Idioma
 * preference key. PermanentVariables.listaidiomas is read both ways: index text to object name in
 * the fade, and object name to index text on click.
 */
using System;
using UnityEngine;

[System.Serializable]
public class idiomaswitch : MonoBehaviour
{
    public virtual void changeIdioma()
    {
        // Indices 0 to Count/2 - 1 are walked, which matches two map entries per language. Because
        // each instance runs this loop, the fade step per frame is 0.04 times the number of
        // instances.
        for (int i = 0; i < (PermanentVariables.listaidiomas.Count/2); i++)
        {
            if (i == PermanentVariables.selectidioma)
            {
                // From 0.3, 18 steps of 0.04 go past 1, and the clamp then sets the alpha to
                // exactly 1.
                SetAlpha(GameObject.Find(PermanentVariables.listaidiomas[i.ToString()].ToString()).GetComponent<Renderer>(),
                    GameObject.Find(PermanentVariables.listaidiomas[i.ToString()].ToString()).GetComponent<Renderer>().material.color.a + .04f);

                if (GameObject.Find(PermanentVariables.listaidiomas[i.ToString()].ToString()).GetComponent<Renderer>().material.color.a > 1)
                {
                    SetAlpha(GameObject.Find(PermanentVariables.listaidiomas[i.ToString()].ToString()).GetComponent<Renderer>(),
                        1);
                }
            }
            else
            {
                SetAlpha(GameObject.Find(PermanentVariables.listaidiomas[i.ToString()].ToString()).GetComponent<Renderer>(),
                    GameObject.Find(PermanentVariables.listaidiomas[i.ToString()].ToString()).GetComponent<Renderer>().material.color.a - .04f);

                if (GameObject.Find(PermanentVariables.listaidiomas[i.ToString()].ToString()).GetComponent<Renderer>().material.color.a < .3f)
                {
                    SetAlpha(GameObject.Find(PermanentVariables.listaidiomas[i.ToString()].ToString()).GetComponent<Renderer>(),
                        .3f);
                }
            }
        }   
    }
    
    public virtual void Update()
    {
        changeIdioma();

        if (Input.GetMouseButton(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            float x = this.transform.position.x;
            float y = this.transform.position.y;

            // Half-extents run from the transform position to the bounds' minimum, so the hit box
            // is mirrored around the position: x = 2 with min.x = 1.5 accepts 1.5 to 2.5.
            float calculox = x - this.GetComponent<Renderer>().bounds.min.x;
            float calculoy = y - this.GetComponent<Renderer>().bounds.min.y;

            float xray = ray.origin.x;
            float yray = ray.origin.y;

            if ((xray >= x - calculox) && (xray <= x + calculox))
            {
                if ((yray >= y - calculoy) && (yray <= y + calculoy))
                {
                    // The object's name must be a key whose value parses as an int, or int.Parse
                    // throws.
                    PermanentVariables.selectidioma =
                        int.Parse(PermanentVariables.listaidiomas[this.name].ToString());
                    PlayerPrefs.SetInt("Idioma", PermanentVariables.selectidioma);
                }
            }
        }
    }
    
    public virtual void Main()
    {
    }

    private static void SetAlpha(Renderer renderer, float alpha)
    {
        Color color = renderer.material.color;
        color.a = alpha;
        renderer.material.color = color;
    }
}
