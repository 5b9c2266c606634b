// The start: builds the scene, then presses the buttons named in the arguments, one frame and one state line a tap
using System;
using UnityEngine;

Scene scene = new Scene();
Console.WriteLine(scene);
foreach (string tap in args)
{
    switch (tap)
    {
        case "eye": scene.ui.SwitchPanel01(); break;
        case "lip": scene.ui.SwitchPanel02(); break;
        case "hair": scene.ui.SwitchPanel03(); break;
        case "beard": scene.ui.SwitchPanel04(); break;
        case "capture": scene.costumes.Capture(); break;
        case "camera": scene.webCam.SwitchModeCamera(); break;
        case "link": scene.link.gameObject.SendMessage("OnClick"); break;
        case "drop": scene.item.gameObject.SendMessage("OnDragDropRelease", scene.face); break;
        case "pause": Time.timeScale = Time.timeScale < 0.01f ? 1f : 0f; break;
        default:
            Console.WriteLine("unknown tap: " + tap);
            continue;
    }
    scene.Frame(0.02f);
    Console.WriteLine(tap + ": " + scene);
}
