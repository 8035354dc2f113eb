/*
 * Places the enemy warning marker on a screen edge from a position where 0.5 is the center. A
 * negative y puts it at height outposY; a positive y with negative x pins it to the left at a
 * height scaled from y.
 */
using UnityEngine;

public class WarningLook : MonoBehaviour {
    
    void ViewWarning(Vector2 Out_xy)
    {
        float dirx = 0.5f;
        float diry = 0.5f;
        float outposX = 0.0f;
        float outposY = 0.0f;

        int width = 720;
        int heigth = 1280;

        outposX = (320.0f);
        // Example: a 720 by 1280 screen has ratio 0.5625, so outposY = 320 / 0.5625 - 15, about
        // 553.9.
        outposY = (320.0f / ((float)Screen.width / Screen.height)) - 15 ;
       
        if (Out_xy.y < 0.0f)
        {
            if (Out_xy.x < 0.0f)
            {
                transform.localPosition = new Vector3(-outposX, outposY, 0.0f);
            }
            else
            {
                // Here x = 720 * (x - 0.5), so an x of 0.8 gives 216.
                transform.localPosition = new Vector3(width * (Out_xy.x - dirx), outposY, 0.0f);
            }
        }
        else if (Out_xy.y > 0.0f)
        {
            if (Out_xy.x < 0.0f)
            {
                transform.localPosition = new Vector3(-outposX, heigth * (Out_xy.y - diry), 0.0f);
            }
        }
        
    }

}
