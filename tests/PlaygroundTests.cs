// Свободный режим: собранный кубик, поворот CenterCam при старте и свободная камера
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlaygroundTests
{
    [Fact]
    public void CubeOpensSolvedWithPlanesOnTheirCubes()
    {
        using (Play p = new Play("Playground"))
        {
            string[] centres = { "Red", "Orange", "White", "Yellow", "Blue", "Green" };
            // Planes 24 to 29 are the centres, in this colour order.
            for (int i = 0; i < 6; i++)
                Assert.Equal(centres[i], Play.Material(Play.Plane(24 + i)));
            Dictionary<string, int> counts = new Dictionary<string, int>();
            for (int i = 0; i < 54; i++)
                counts[Play.Material(Play.Plane(i))] = counts.GetValueOrDefault(Play.Material(Play.Plane(i))) + 1;
            // The 54 planes split into materials of nine planes each.
            Assert.All(counts.Values, n => Assert.Equal(9, n));
            Transform cube = Play.Find("Cube_007").transform;
            // Planes are children of their cubes: Cube_007 holds Plane first, then Plane_016.
            Assert.Equal("Plane", cube.GetChild(0).name);
            Assert.Equal("Plane_016", cube.GetChild(1).name);
        }
    }

    [Fact]
    public void CamStartTurnsCenterCamNinetyAboutY()
    {
        using (Play p = new Play("Playground"))
        {
            Assert.Equal(new Vector3(0, 7, 0), Play.Find("Main Camera").transform.position);
            Assert.Equal(new Vector3(0, 7, 0), Play.Find("Directional Light").transform.position);
            // After 200 frames, CenterCam has turned to 90 about Y and TurnObject is switched off.
            p.Do("wait 200");
            Assert.Equal(new Vector3(0, 90, 0), Play.Find("CenterCam").transform.rotation.eulerAngles);
            Assert.False(Play.Find("TurnObject").GetComponent<TurnObject>().enabled);
        }
    }

    [Fact]
    public void FingersTurnTheViewAndZoomWithinLimits()
    {
        using (Play p = new Play("Playground"))
        {
            Vector3 before = Play.Find("camera").transform.rotation.eulerAngles;
            // A horizontal drag turns the object named camera.
            p.Do("drag 30 0");
            Assert.NotEqual(before, Play.Find("camera").transform.rotation.eulerAngles);
            Camera camera = Play.Find("Main Camera").GetComponent<Camera>();
            p.Do("pinch -100");
            // The field of view is compared to three decimal places.
            Assert.Equal(63, camera.fieldOfView, 3);
            // Five large inward pinches reach the upper limit of 100. Ten outward pinches then
            // reach the lower limit of 20.
            for (int i = 0; i < 5; i++)
                p.Do("pinch -500");
            Assert.Equal(100, camera.fieldOfView);
            for (int i = 0; i < 10; i++)
                p.Do("pinch 500");
            Assert.Equal(20, camera.fieldOfView);
        }
    }
}
