// The start: plays the engine's part for one race. It builds the race scene, then reads standard
// input a line at a time: "R" or "B" releases that key in one frame, a number waits that many
// seconds, "lobby" clicks "Return to Lobby". After each line it prints the active scene, the
// player's car and, online, the overlay and chat lines. End of input quits.
//
//     dotnet run --project example -- <SinglePlayer|MultiPlayer> <scene> <car index>
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    // Long enough for a respawned car to arrive.
    const float AfterInput = 0.1f;

    static void Main(string[] args)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string mode = args[0];
        if (mode == "MultiPlayer")
            RaceScene.JoinRoom();
        RaceScene.Build(mode, args[1], int.Parse(args[2]));

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "R" || line == "B")
            {
                EngineHost.ReleaseKey(line == "R" ? KeyCode.R : KeyCode.B);
                RaceScene.RunFor(AfterInput);
            }
            else if (line == "lobby")
            {
                EngineHost.ClickButton("Return to Lobby");
                RaceScene.RunFor(AfterInput);
            }
            else if (float.TryParse(line, out float seconds))
            {
                RaceScene.RunFor(seconds);
            }
            Print(mode);
        }
    }

    static void Print(string mode)
    {
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
        RCC_Camera camera = UnityEngine.Object.FindObjectOfType<RCC_Camera>();
        if (camera && camera.playerCar)
        {
            Vector3 p = camera.playerCar.transform.position;
            Quaternion r = camera.playerCar.transform.rotation;
            Console.WriteLine($"car: {camera.playerCar.name} at ({p.x:0.00}, {p.y:0.00}, {p.z:0.00}) rotation ({r.x:0.00}, {r.y:0.00}, {r.z:0.00}, {r.w:0.00})");
        }
        else
        {
            Console.WriteLine("car: none");
        }
        if (mode != "MultiPlayer")
            return;
        foreach (string overlayLine in EngineHost.guiLines)
            Console.WriteLine("overlay: " + overlayLine);
        InRoomChat chat = UnityEngine.Object.FindObjectOfType<InRoomChat>();
        if (chat)
            foreach (string message in chat.messages)
                Console.WriteLine("chat: " + message);
    }
}
