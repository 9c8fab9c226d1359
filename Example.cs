using UnityEngine;

var earth = new RotateEarth { transform = new Transform() };
var camera = new RotationAroundPlanet { transform = new Transform(), target = earth.transform };
camera.Start();
Time.deltaTime = 0.02f;
// Each line of input is one frame: the axes Fire2, Mouse X, Mouse Y and Mouse ScrollWheel.
string[] axisNames = ["Fire2", "Mouse X", "Mouse Y", "Mouse ScrollWheel"];
while (Console.ReadLine() is string line)
{
    var values = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Fewer than four numbers on a line throws, and parsing follows the current culture.
    for (int i = 0; i < axisNames.Length; i++) Input.axes[axisNames[i]] = float.Parse(values[i]);
    earth.Update();
    // Called after Update, matching Unity's order within a frame.
    camera.LateUpdate();
    Console.WriteLine($"{earth.transform.eulerAngles:F2} {camera.transform.position:F2}");
}
