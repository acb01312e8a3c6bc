/*
 * Wraps a SpeechRecognitionEngine that listens on the default audio device, so that spoken phrases
 * can be mapped to callbacks. AddCommand loads one grammar per phrase and stores the handler under
 * the same text. After Start, recognition runs asynchronously in multiple mode. Each recognized
 * phrase is looked up by its exact text and passed, with its confidence, to its handler.
 */
using System.Collections.Generic;
using System.Speech.Recognition;

namespace Valtevel.Tools.Speech
{
    public class SpeechHandler
    {
        public delegate void CommandHandler(string command, float confidence);
        

        public string Name { get; set; }
        public Dictionary<string, CommandHandler> Commands { get; set; }
        public SpeechRecognitionEngine Engine { get; set; }
        public bool IsRunning { get; set; } = false;
        public SpeechHandler(string name) {
            Name = name;
            Commands = new Dictionary<string, CommandHandler>();
            Engine = new SpeechRecognitionEngine();
            Engine.SetInputToDefaultAudioDevice();
            Engine.SpeechRecognized += HandleCommand;
            Engine.SpeechRecognitionRejected += RejectCommand;
        }
        public void AddCommand(string command, CommandHandler handler) {
            GrammarBuilder gb = new GrammarBuilder(command);
            Grammar grammar = new Grammar(gb);
            Engine.LoadGrammar(grammar);
            // Adding a phrase twice loads a second grammar and replaces the stored handler.
            Commands[command] = handler;
        }
        public void Start() {
            Engine.RecognizeAsync(RecognizeMode.Multiple);
            IsRunning = true;
        }
        public void Stop() {
            Engine.RecognizeAsyncCancel();
            IsRunning = false;
        }
        private void HandleCommand(object o, SpeechRecognizedEventArgs e) {
            string command = e.Result.Text;
            try {
                Commands[command].Invoke(command, e.Result.Confidence);
            } catch {
                
            }
        }
        private void RejectCommand(object o, SpeechRecognitionRejectedEventArgs e) {
        }
        
    }
}
