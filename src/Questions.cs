/*
 * Holds the quiz's shared state in static members: a list of question records, header entries
 * grouped by the user control that shows them, the current question index and control, a running
 * score and an initialisation flag. QuestionsClass fixes each question's number, answers, picture,
 * image and control when it is constructed. Its answered flags and scores stay settable, so they
 * can change later.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace MusicTest
{
    public class Questions
    {
        /// <summary>
        /// The private constructor stops the class from being instantiated, so all access goes
        /// through its static members.
        /// </summary>
        private Questions() { }

        /// <summary>
        /// Both collections are created once when the type is initialised, and every caller shares
        /// the same instances.
        /// </summary>
        public static List<QuestionsClass> QuestionsList = new List<QuestionsClass>();
        /// <summary>
        /// Keyed by the control instance itself, so each control maps to its own list of headers.
        /// </summary>
        public static IDictionary<UserControl, List<QuestionsHeader>> QuestionsHeaderDict = new Dictionary<UserControl, List<QuestionsHeader>>();

        public static int CurrentQuestion { set; get; }
        public static UserControl CurrentUserControl { set; get; }
        public static float Score { set; get; }

        public static bool Inited { set; get; }
    }

    public class QuestionsHeader
    {
        /// <summary>
        /// The header fields can only be set by the constructor, so a header never changes once it
        /// is built.
        /// </summary>
        public string HeaderNumber { private set; get; }
        public string HeaderTitle { private set; get; }
        public int FontSize { private set; get; }

        public QuestionsHeader(string headerNumber, string headerTitle, int fontSize)
        {
            this.FontSize = fontSize;
            this.HeaderTitle = headerTitle;
            this.HeaderNumber = headerNumber;
        }
    }

    public class QuestionsClass
    {
        public int Number { private set; get; }
        public int Answer1 { private set; get; }
        public int Answer2 { private set; get; }
        public bool IsDoubleAnswer { private set; get; }
        /// <summary>
        /// The answered flags and scores have public setters. They are the only members of a
        /// question that can change after construction.
        /// </summary>
        public bool IsAnswered { set; get; }
        public bool IsAnswered2 { set; get; }
        public float Score1 { set; get; }
        public float Score2 { set; get; }
        public string PictureName { private set; get; }

        public Image Image { private set; get; }
        public UserControl UserControl { private set; get; }


        public QuestionsClass
        (
            int number,
            int answer1,
            int answer2,
            bool isDoubleAnswer,
            bool isAnswered,
            bool isAnswered2,
            float score1,
            float score2,
            string pictureName,
            Image image,
            UserControl userControl)
        {
            this.Image = image;
            this.Score2 = score2;
            this.Score1 = score1;
            this.IsAnswered = isAnswered;
            this.IsAnswered2 = isAnswered2;
            this.IsDoubleAnswer = isDoubleAnswer;
            this.UserControl = userControl;
            this.PictureName = pictureName;
            this.Answer1 = answer1;
            this.Answer2 = answer2;
            this.Number = number;
        }
    }
}
