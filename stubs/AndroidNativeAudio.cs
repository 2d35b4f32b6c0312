// Stand-in for the phone's native audio plug-in. It plays no sound: each play prints the file that
// would sound.
using System;
using System.Collections.Generic;

public static class AndroidNativeAudio
{
    static readonly List<string> files = new List<string>();
    static int lastStream;

    public static void makePool() => Console.WriteLine("audio: pool made");

    /// <summary>Returns the file's handle: its place in the loaded list, from 1.</summary>
    public static int load(string file)
    {
        files.Add(file);
        return files.Count;
    }

    /// <summary>Returns a new stream id, never 0.</summary>
    public static int play(int fileId, float leftVolume, float rightVolume)
    {
        Console.WriteLine("play " + files[fileId - 1]);
        return ++lastStream;
    }
}
