// Stand-in for the Unity engine: the frame loop, input, screen, application, microphone and GUI.
// Sound, browser and microphone are printed lines here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // The host's part: runs one frame of the loaded level (1/30 s) and unloads it.
    public static class Engine
    {
        static int frameCount;

        static readonly List<(IEnumerator routine, double at)> waiting = new List<(IEnumerator, double)>();

        static double time { get { return frameCount / 30.0; } }

        public static void Frame()
        {
            GUI.drawn.Clear();
            var behaviours = GameObject.objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in behaviours.Where(b => b.enabled && !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var name in new[] { "Update", "OnGUI" })
            {
                foreach (var b in behaviours.Where(b => b.enabled && b.started))
                {
                    Call(b, name);
                }
            }
            foreach (var due in waiting.Where(w => w.at <= time + 1e-6).ToList())
            {
                waiting.Remove(due);
                Resume(due.routine);
            }
            frameCount++;
        }

        public static void Unload()
        {
            GameObject.objects.Clear();
            waiting.Clear();
            GUI.drawn.Clear();
        }

        // Runs a coroutine to its next WaitForSeconds.
        public static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                waiting.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }

        static void Call(MonoBehaviour behaviour, string name)
        {
            behaviour.GetType().GetMethod(name, Type.EmptyTypes)?.Invoke(behaviour, null);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        // Set by the host for each frame.
        public static Touch[] touches = new Touch[0];
        public static KeyCode? releasedKey;

        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return releasedKey == key;
        }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 1280;
    }

    public static class Application
    {
        public static int loadedLevel;
        // Set when a level is asked for or the app quits; the host acts on it at the end of the frame.
        public static int? levelToLoad;
        public static bool quitting;

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        public static void LoadLevel(int index)
        {
            Console.WriteLine("LoadLevel " + index);
            levelToLoad = index;
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            quitting = true;
        }
    }

    public static class Microphone
    {
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            Console.WriteLine("Microphone.Start " + deviceName);
            return new AudioClip { name = deviceName + " " + lengthSec + "s " + frequency + "Hz" };
        }

        public static void End(string deviceName)
        {
            Console.WriteLine("Microphone.End " + deviceName);
        }
    }

    // Immediate-mode GUI: rects count y from the top of the screen.
    public static class GUI
    {
        // What was drawn in the last frame: label and rect.
        public static readonly List<(string text, Rect position)> drawn = new List<(string, Rect)>();

        public static void Box(Rect position, string text)
        {
            drawn.Add((text, position));
        }

        public static bool Button(Rect position, string text)
        {
            drawn.Add((text, position));
            return Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended
                && position.Contains(new Vector2(Input.GetTouch(0).position.x, Screen.height - Input.GetTouch(0).position.y));
        }
    }
}
