/*
 * Toggles the music switch, both sound switches and the sound handler's clip playback in one
 * scene. It checks the shared isMusic and isSound flags, the off indicators, the sprite swap and
 * what the audio sources play. Taps are given as world points, so each control is reached through
 * the point it stands on: music at x -4, the sound button at 0 and the sound sprite at 4.
 */
using UnityEngine;
using Xunit;

public class MusicAndSoundTests : GameTest
{
    [Fact]
    public void SwitchesToggleMusicAndSoundBothWays()
    {
        Music music = null; Sound soundButton = null; sound soundSprite = null;
        Sprite on = Art("on"), off = Art("off");
        Scene(() =>
        {
            Scenes.MainCamera();
            GameObject m = Button("Music", new Vector3(-4, 0, 0));
            m.AddComponent<AudioSource>();
            music = m.AddComponent<Music>();
            music.button = Make("musicOff", m.transform);
            GameObject s = Button("Sound", new Vector3(0, 0, 0));
            soundButton = s.AddComponent<Sound>();
            soundButton.button = Make("soundOff", s.transform);
            soundSprite = Button("SoundSprite", new Vector3(4, 0, 0)).AddComponent<sound>();
            soundSprite.onSprite = on;
            soundSprite.offSprite = off;
            Make("Handler").AddComponent<AudioSource>().gameObject.AddComponent<soundHandLer>().sound = new[] { new AudioClip { name = "first" }, new AudioClip { name = "second" } };
        });
        Host.Frame();
        AudioSource bgm = music.GetComponent<AudioSource>(), handler = GameObject.Find("Handler").GetComponent<AudioSource>();
        Assert.True(bgm.isPlaying);
        Assert.False(music.button.activeSelf);
        Assert.Same(on, soundSprite.GetComponent<SpriteRenderer>().sprite);

        Tap(new Vector3(-4, 0, 0));
        Assert.False(AppController.isMusic);
        Assert.False(bgm.isPlaying);
        Assert.True(music.button.activeSelf);
        // Music is off and sound still on here, yet playClip(0) is expected not to start the
        // handler, so its clips follow isMusic.
        soundHandLer.playClip(0);
        Assert.False(handler.isPlaying);

        Tap(new Vector3(-4, 0, 0));
        Assert.True(AppController.isMusic && bgm.isPlaying);
        Assert.False(music.button.activeSelf);
        soundHandLer.playClip(1, false);
        Assert.True(handler.isPlaying);
        Assert.False(handler.loop);
        Assert.Equal("second", handler.clip.name);
        soundHandLer.stopSound();
        Assert.False(handler.isPlaying);

        Tap(Vector3.zero);
        Assert.False(AppController.isSound);
        Assert.True(soundButton.button.activeSelf);
        // The click comes from a SoundPoll object. Its play count is expected to stay at 1 through
        // the sound button turning back on, the sprite switch and SoundPollInitCall.
        Assert.Equal(1, GameObject.Find("SoundPoll").GetComponent<AudioSource>().playCount);
        Assert.Equal("click", GameObject.Find("SoundPoll").GetComponent<AudioSource>().clip.name);
        Tap(Vector3.zero);
        Assert.True(AppController.isSound);
        Assert.False(soundButton.button.activeSelf);

        Tap(new Vector3(4, 0, 0));
        Assert.False(AppController.isSound);
        Assert.Same(off, soundSprite.GetComponent<SpriteRenderer>().sprite);
        Utility.SoundPollInitCall();
        Assert.Equal(1, GameObject.Find("SoundPoll").GetComponent<AudioSource>().playCount);
        Tap(new Vector3(4, 0, 0));
        Assert.True(AppController.isSound);
        Assert.Same(on, soundSprite.GetComponent<SpriteRenderer>().sprite);

        // With isRatus set, the music switch is expected to do nothing, so isMusic stays true.
        EscapeScript.isRatus = true;
        Tap(new Vector3(-4, 0, 0));
        Assert.True(AppController.isMusic);
    }
}
