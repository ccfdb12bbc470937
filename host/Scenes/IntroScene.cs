using UnityEngine;
using UnityEngine.UI;

public static partial class GameScenes
{
    /// <summary>The intro: the story text and a full-screen button that takes the clicks.</summary>
    static void BuildIntro()
    {
        HostTools.Basics();
        Film film = HostTools.Make<Film>("Film");
        film.MyFilm = HostTools.Text("Canvas/Story");
        HostTools.Button("Canvas/Click", film.isMouseDown);
    }
}
