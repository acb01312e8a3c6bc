// Stand-in for System.Speech (speech synthesis and recognition), which Mono does not have: the members the project
// calls. There is no speech engine or audio device behind it: speaking says nothing, and recognition hears nothing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace System.Speech.Synthesis
{
    public enum VoiceGender { NotSet, Male, Female, Neutral }
    public enum VoiceAge { NotSet, Child = 10, Teen = 15, Adult = 30, Senior = 65 }

    public class VoiceInfo
    {
        public string Name { get; internal set; }
        public CultureInfo Culture { get; internal set; }
        public VoiceAge Age { get; internal set; }
        public VoiceGender Gender { get; internal set; }
        public string Description { get; internal set; }
        public string Id { get; internal set; }
    }

    public class InstalledVoice
    {
        public VoiceInfo VoiceInfo { get; internal set; }
    }

    public class SpeechSynthesizer : IDisposable
    {
        /// <summary>From -10 to 10.</summary>
        public int Rate { get; set; }
        /// <summary>No voice is installed without a speech engine.</summary>
        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices() => new ReadOnlyCollection<InstalledVoice>(new List<InstalledVoice>());
        public void Speak(string textToSpeak) { }
        public void Dispose() { }
    }
}

namespace System.Speech.Recognition
{
    public enum RecognizeMode { Single, Multiple }

    public class Grammar
    {
        public Grammar(GrammarBuilder builder) { Phrase = builder.Phrase; }
        protected Grammar() { }
        public string Phrase { get; }
    }

    public class DictationGrammar : Grammar { }

    public class GrammarBuilder
    {
        public GrammarBuilder(string phrase) { Phrase = phrase; }
        public string Phrase { get; }
    }

    public class RecognizedWordUnit
    {
        public string Text { get; internal set; }
    }

    public class RecognitionResult
    {
        public string Text { get; internal set; }
        public float Confidence { get; internal set; }
        public ReadOnlyCollection<RecognizedWordUnit> Words { get; internal set; }
    }

    public class SpeechRecognizedEventArgs : EventArgs
    {
        public RecognitionResult Result { get; internal set; }
    }

    public class SpeechRecognitionRejectedEventArgs : EventArgs
    {
        public RecognitionResult Result { get; internal set; }
    }

    public class SpeechRecognitionEngine : IDisposable
    {
        public List<Grammar> Grammars { get; } = new List<Grammar>();
        public event EventHandler<SpeechRecognizedEventArgs> SpeechRecognized;
        public event EventHandler<SpeechRecognitionRejectedEventArgs> SpeechRecognitionRejected;
        public void LoadGrammar(Grammar grammar) { Grammars.Add(grammar); }
        public void SetInputToDefaultAudioDevice() { }
        /// <summary>Nothing is heard without an audio device: null, as when nothing is recognized in time.</summary>
        public RecognitionResult Recognize() => null;
        public void RecognizeAsync(RecognizeMode mode) { }
        public void RecognizeAsyncCancel() { }
        public void Dispose() { }
    }

    public class SpeechRecognizer : IDisposable
    {
        public void Dispose() { }
    }
}
