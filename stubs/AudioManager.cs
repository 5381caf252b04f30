// Stand-in for the sound device: a clip writes one line naming it, lasts a short fixed Length,
// then raises Complete; a looping clip plays again instead, and DestroyAudio stops every clip of a key.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Babybus.Uno
{
    public enum AudioPlayMode
    {
        AlwaysPlay,
        BreakoutPlaying
    }

    public class AudioEvent
    {
        private Action _listeners;

        public void AddListener(Action listener)
        {
            _listeners += listener;
        }

        internal void Invoke() => _listeners?.Invoke();
    }

    public class AudioData
    {
        internal readonly string Key;

        public float Length { get; } = 0.2f;
        public bool IsLoop { get; set; }
        public AudioEvent Complete { get; } = new AudioEvent();

        internal AudioData(string key)
        {
            Key = key;
        }
    }

    public class AudioManager
    {
        private readonly List<AudioData> _playing = new List<AudioData>();

        public AudioData PlaySound(string key, AudioPlayMode mode) => Play(nameof(PlaySound), key);

        public Task<AudioData> PlaySoundAsync(string key, AudioPlayMode mode) => Task.FromResult(Play(nameof(PlaySoundAsync), key));

        public Task<AudioData> PlayVoiceAsync(string key, AudioPlayMode mode) => Task.FromResult(Play(nameof(PlayVoiceAsync), key));

        public Task<AudioData> PlayBgmAsync(string key) => Task.FromResult(Play(nameof(PlayBgmAsync), key));

        public void DestroyAudio(string key)
        {
            lock (_playing)
            {
                _playing.RemoveAll(data => data.Key == key);
            }
        }

        private AudioData Play(string call, string key)
        {
            Console.WriteLine($"AudioManager.{call}({key})");
            var data = new AudioData(key);
            lock (_playing)
            {
                _playing.Add(data);
            }
            Run(data);
            return data;
        }

        private async void Run(AudioData data)
        {
            while (true)
            {
                await Task.Delay(TimeSpan.FromSeconds(data.Length));
                lock (_playing)
                {
                    if (!_playing.Contains(data))
                    {
                        return;
                    }
                    if (!data.IsLoop)
                    {
                        _playing.Remove(data);
                        break;
                    }
                }
            }
            data.Complete.Invoke();
        }
    }
}
