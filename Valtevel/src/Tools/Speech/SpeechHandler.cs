using System;
using System.Collections.Generic;
using System.Speech.Recognition;

namespace Valtevel.Tools.Speech
{
    /// <summary>
    /// Behandelt Eingabebefehle.
    /// </summary>
    public class SpeechHandler
    {
        /// <summary>
        /// Ein CommandHandler wird aufgerufen, wenn der Befehl erkannt wurde.
        /// </summary>
        /// <param name="command">Der erkannte Befehl, z.B. "Aktion 1".</param>
        /// <param name="confidence">Wie sicher ist sich der Behandler, dass das vorgegebene Kommando auch tatsächlich gesagt wurde, von 0.0f bis 1.0f.</param>
        public delegate void CommandHandler(string command, float confidence);

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Dictionary die alle Befehle und ihre zugehörigen Aktionen gruppiert.
        /// </summary>
        public Dictionary<String, CommandHandler> Commands { get; set; }
        /// <summary>
        /// Die Erkennungs-Engine.
        /// </summary>
        public SpeechRecognitionEngine Engine { get; set; }

        /// <summary>
        /// Erstellt ein neues Spracherkennungsobjekt.
        /// </summary>
        /// <param name="name">Name - er hat keine Auswirkungen auf das Objekt, und ist rein nur zur Identifizierung.</param>
        public SpeechHandler(string name)
        {
            this.Name = name;

            //Erstelle die Komponenten für die Aktionen und das Sprachsystem
            Commands = new Dictionary<string, CommandHandler>();
            Engine = new SpeechRecognitionEngine();
            // Throws if no default recording device is available.
            Engine.SetInputToDefaultAudioDevice();

            //Abonieren an gehörte Sätze und Throws
            Engine.SpeechRecognized += HandleCommand;
            Engine.SpeechRecognitionRejected += RejectCommand;
        }

        /// <summary>
        /// Fügt eine neue Aktion zu diesem Behandler.
        /// </summary>
        /// <param name="command">Die zu erkennende Befehl.</param>
        /// <param name="handler">Handlermethode.</param>
        public void AddCommand(string command, CommandHandler handler)
        {
            //Erstelle einen Befehl
            GrammarBuilder build = new GrammarBuilder(command);
            // Each command is a grammar for that exact phrase only.
            Grammar grammar = new Grammar(build);

            //In die Engine laden
            Engine.LoadGrammar(grammar);

            //In die Behandlung laden
            Commands[command] = handler;
        }

        public void Start()
        {
            // Multiple keeps recognizing after each result until the engine is stopped or
            // disposed.
            Engine.RecognizeAsync(RecognizeMode.Multiple);
        }

        public void Stop()
        {
            // Disposes the engine, so this handler cannot be started again afterwards.
            Engine.Dispose();
        }

        #region Private Ausführungsmethoden
        /// <summary>
        /// Methode, für die Ereignisbehandlung wenn aktiv.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void HandleCommand(Object o, SpeechRecognizedEventArgs e)
        {
            string txt = e.Result.Text;
            try
            {
                // Errors from a handler, or from text with no entry in Commands, are swallowed so
                // the recognition event does not fail.
                Commands[txt].Invoke(txt, e.Result.Confidence);
            }
            catch 
            {    
            }
        }
        /// <summary>
        /// Methode, für die Fehlerbehandlung wenn aktiv.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void RejectCommand(Object o, SpeechRecognitionRejectedEventArgs e)
        {
        }
        #endregion
    }
}
