// Does the engine's part: Start once, then a frame for each line of input.
using System;
using UnityEngine;

MuveCam cam = new MuveCam { target = new Transform() };
cam.Start();
string line;
while ((line = Console.ReadLine()) != null) {
	string[] fields = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	Input.mouseButtons = fields[0];
	Input.mouseX = float.Parse(fields[1]);
	Input.mouseY = float.Parse(fields[2]);
	Input.scrollWheel = float.Parse(fields[3]);
	cam.LateUpdate();
	Console.WriteLine(Show(cam.transform.position) + " " + Show(cam.target.position));
}

static string Show (Vector3 v) {
	return string.Format("({0:F2}, {1:F2}, {2:F2})", v.x, v.y, v.z);
}
