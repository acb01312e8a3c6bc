using System;
using System.Speech;
using System.Speech.Recognition;
using System.Speech.Synthesis;

namespace Valtevel.Tools
{
    public class SpeechTools
    {
        #region SPEECH TO TEXT

        private static SpeechRecognitionEngine DictationEngine { get; set; }

        /// <summary>
        /// A variable to make Pan speak with. (synthesizer)
        /// e.g.: Narrator.Speak("Yo wassup loser.");
        /// </summary>
        public static SpeechSynthesizer Narrator { get; set; }

        /// <summary>
        /// A variable to make Pan listen with.
        /// </summary>
        private static SpeechRecognizer Listener { get; set; }

        /// <summary>
        /// A Grammar that allows Pan to listen for things like "Pan", so it can focus on what matters.
        /// </summary>
        private static Grammar PanGrammar { get; set; }

        /// <summary>
        /// Runs once, on first use of any member, and binds dictation to the default audio device,
        /// so that device must exist at that point.
        /// </summary>
        static SpeechTools()
        {
            Narrator = new SpeechSynthesizer();

            DictationEngine = new SpeechRecognitionEngine();
            DictationEngine.LoadGrammar(new DictationGrammar());
            DictationEngine.SetInputToDefaultAudioDevice();

            // Writes every installed voice to the console so the available voices can be seen at
            // startup.
            foreach (InstalledVoice installedVoice in Narrator.GetInstalledVoices())
            {
                VoiceInfo voice = installedVoice.VoiceInfo;

                Console.WriteLine(" Name:          " + voice.Name);
                Console.WriteLine(" Culture:       " + voice.Culture);
                Console.WriteLine(" Age:           " + voice.Age);
                Console.WriteLine(" Gender:        " + voice.Gender);
                Console.WriteLine(" Description:   " + voice.Description);
                Console.WriteLine(" ID:            " + voice.Id);
            }

            // Zero is the middle of the rate range, which runs from -10 to 10.
            Narrator.Rate = 0;
        }

        /// <summary>
        /// Does thinga that look like they do stuff but are just statics in classes and other references... lolz ;(
        /// </summary>
        public static void Init()
        {
        }

        public static void Speak(string msg)
        {
            Narrator.Speak(msg);
        }

        /// <summary>
        /// Listens to the microphone using the default input device and processes the sounds as WORDS.
        /// </summary>
        /// <returns>The series of words that was understood in the soundwaves picked up by the microphone.</returns>
        public static string Listen()
        {
            string result = "";

            // Blocks until a phrase is heard, or returns null if nothing is recognized in time.
            RecognitionResult dictation_result =
                DictationEngine.Recognize();

            if (dictation_result != null)
            {
                foreach (RecognizedWordUnit word in dictation_result.Words)
                {
                    // Joins words with single spaces, with no leading space; if nothing was
                    // recognized the result is an empty string rather than null.
                    result += ((result == "" ? "" : " ") + word.Text);
                }
            }

            return result;
        }

        #endregion
    }
}
