// Plays Unity's part for one cube level, built from the game's scripts on the stand-in engine:
// each line of standard input names a key (w, a, s, d, r, up, down, left, right), which is pressed
// for one frame; frames run until the roll ends, then the cube's position and the ScoreKeeper's
// text are printed.
using System;
using UnityEngine;

Host.Reset();
var cube = new GameObject("Cube") { tag = "Player" };
cube.transform.position = new Vector3(0, 0.5f, 0);
cube.AddComponent<Animation>().AddClip("Die", 1);
cube.AddComponent<AudioSource>();
cube.AddComponent<RollACube>().Blocks = 21;

var score = new GameObject("Score");
score.AddComponent<GUIText>();
score.AddComponent<ScoreKeeper>();

// R, like a fall into the death zone, puts the cube back at its start.
var reset = new GameObject("LevelReset").AddComponent<CubePlayerLevelReset>();
reset.activate = reset.deactivate = new GameObject[0];
reset.playerTransform = cube;
reset.targetTransform = new GameObject("Start");
reset.targetTransform.transform.position = cube.transform.position;
reset.setTransformXPlus = new GameObject("X+");
reset.setTransformXMinus = new GameObject("X-");
reset.setTransformZPlus = new GameObject("Z+");
reset.setTransformZMinus = new GameObject("Z-");
reset.targetTransformXPlus = new GameObject("X+ start");
reset.targetTransformXMinus = new GameObject("X- start");
reset.targetTransformZPlus = new GameObject("Z+ start");
reset.targetTransformZMinus = new GameObject("Z- start");

string line;
while ((line = Console.ReadLine()) != null)
{
	if (line.Trim().Length == 0) continue;
	Host.Press(line.Trim());
	do Host.Frame(); while (cube.transform.parent != null);
	Console.WriteLine(cube.transform.position + " " + score.guiText.text);
}
