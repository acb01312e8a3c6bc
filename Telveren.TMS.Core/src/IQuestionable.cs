namespace Telveren.TMS.Core
{
    /// <summary>
    /// Questionable
    /// </summary>
    public interface IQuestionable
    {
        /// <summary>
        /// Asks the specified title.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="question">The question.</param>
        /// <param name="yesTxt">The yes text.</param>
        /// <param name="noTxt">The no text.</param>
        bool Ask(string title, string question, string yesTxt = "yes", string noTxt = "no");
    }
}
