using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace MusicTest
{
    /// <summary>
    /// Hosts every page of the test: the prefaces, instructions, examples, the question index and
    /// the questions of the seven parts. Pages reach it through _QUESTIONWINDOW.
    /// </summary>
    public partial class QuestionWindow : Window
    {
        #region Члены
        public static QuestionWindow _QUESTIONWINDOW;

        private const int LastQuestion = 138;
        #endregion

        #region Подготовка и загрузка

        public QuestionWindow()
        {
            InitializeComponent();

            _QUESTIONWINDOW = this;
            if (!Questions.Inited)
            {
                InitQuestions();
                Questions.Inited = true;
            }
            ShowPage(new UcPredislovie1());
        }

        /// <summary>
        /// Reads Questions.txt, a line a question: number, first answer, second answer (0 where only
        /// one is asked) and picture name. One control of each part serves all of its questions; the
        /// parts end at the numbers StatWindow counts them by, and part 3.1 takes two answers.
        /// </summary>
        private void InitQuestions()
        {
            int[] partEnds = { 22, 49, 66, 80, 96, 110, LastQuestion };
            UserControl[] parts =
            {
                new UcQuestionPart1(), new UcQuestionPart2(), new UcQuestionPart31(), new UcQuestionPart32(),
                new UcQuestionPart33(), new UcQuestionPart4(), new UcQuestionPart5()
            };

            Uri uri = new Uri("pack://application:,,,/MusicTest;component/Questions.txt", UriKind.Absolute);
            using (StreamReader reader = new StreamReader(Application.GetResourceStream(uri).Stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    int number = int.Parse(fields[0]);
                    UserControl part = parts[Array.FindIndex(partEnds, end => number <= end)];
                    Questions.QuestionsList.Add(new QuestionsClass(number, int.Parse(fields[1]), int.Parse(fields[2]),
                        part is UcQuestionPart31, false, false, 0, 0, fields[3], (Image)part.FindName("imageQuestion"), part));
                }
            }
        }

        /// <summary>
        /// Loads a picture from a pack path such as "/MusicTest.Pictures;component/PicturesBig/q001.jpg".
        /// </summary>
        public ImageSource loadPicture(string picturePath)
        {
            return new BitmapImage(new Uri("pack://application:,,," + picturePath, UriKind.Absolute));
        }
        #endregion

        #region Переходы между страницами

        /// <summary>
        /// Puts the page into the window and builds its buttons, each showing its normal image.
        /// </summary>
        private void ShowPage(BaseUserControl page)
        {
            Content = page;
            Questions.CurrentUserControl = page;

            IUcControl ucControl = (IUcControl)page;
            ucControl.InitButtons();
            ucControl.AddNavigationsButtons();
            ucControl.AddAnswersButtons();
            foreach (ImageButtons button in page.imgBtnDict.Values)
            {
                button.SetState(ImageButtonState.Normal);
            }
        }

        private void ShowQuestion(int number)
        {
            QuestionsClass question = Questions.QuestionsList.First(n => n.Number == number);
            Questions.CurrentQuestion = number;
            ShowPage((BaseUserControl)question.UserControl);
            question.Image.Source = loadPicture(String.Format("/MusicTest.Pictures;component/PicturesBig/{0}.jpg", question.PictureName));
        }

        /// <summary>
        /// Called by the pages with the Name of the pressed button's grid.
        /// </summary>
        public void ButtonPressed(string gridName)
        {
            switch (gridName)
            {
                case "gridBtnStart":
                    QuestionsClass first = Questions.QuestionsList.FirstOrDefault(n => !IsFullyAnswered(n));
                    if (first == null)
                        ShowPage(new UcIndexPage());
                    else
                        ShowQuestion(first.Number);
                    break;
                case "gridBtnAllTests":
                case "gridBtnIndex":
                    ShowPage(new UcIndexPage());
                    break;
                case "gridBtnPredislovie":
                case "gridBtnPredis1":
                    ShowPage(new UcPredislovie1());
                    break;
                case "gridBtnPredis2":
                    ShowPage(new UcPredislovie2());
                    break;
                case "gridBtnPredis3":
                    ShowPage(new UcPredislovie3());
                    break;
                case "gridBtnInstructions":
                case "gridBtnInstr1":
                    ShowPage(new UcInstructions1());
                    break;
                case "gridBtnInstr2":
                    ShowPage(new UcInstructions2());
                    break;
                case "gridBtnExamples":
                case "gridBtnEx1":
                    ShowPage(new UcExamples1());
                    break;
                case "gridBtnEx2":
                    ShowPage(new UcExamples2());
                    break;
                case "gridBtnEx3":
                    ShowPage(new UcExamples3());
                    break;
                case "gridBtnEx4":
                    ShowPage(new UcExamples4());
                    break;
                case "gridBtnEx5":
                    ShowPage(new UcExamples5());
                    break;
                case "gridBtnStats":
                    new StatWindow().ShowDialog();
                    break;
                case "gridBtnPrev":
                    if (Questions.CurrentQuestion > 1)
                        ShowQuestion(Questions.CurrentQuestion - 1);
                    break;
                case "gridBtnNext":
                    if (Questions.CurrentQuestion < LastQuestion)
                        ShowQuestion(Questions.CurrentQuestion + 1);
                    break;
                default:
                    // gridBtn001 ... gridBtn138 on the index page, gridBtn1 ... gridBtn15 on a question.
                    string digits = gridName.Substring("gridBtn".Length);
                    if (digits.Length == 3)
                        ShowQuestion(int.Parse(digits));
                    else
                        Answer(int.Parse(digits));
                    break;
            }
        }
        #endregion

        #region Ответы

        /// <summary>
        /// Scores the current question's first answer, or its second on a double-answer question;
        /// a given answer is kept. A fully answered question moves on to the next, and after the
        /// last one to the index page.
        /// </summary>
        private void Answer(int button)
        {
            QuestionsClass question = Questions.QuestionsList.First(n => n.Number == Questions.CurrentQuestion);
            if (!question.IsAnswered)
            {
                question.IsAnswered = true;
                question.Score1 = button == question.Answer1 ? 1 : 0;
            }
            else if (question.IsDoubleAnswer && !question.IsAnswered2)
            {
                question.IsAnswered2 = true;
                question.Score2 = button == question.Answer2 ? 1 : 0;
            }

            if (IsFullyAnswered(question))
            {
                if (question.Number < LastQuestion)
                    ShowQuestion(question.Number + 1);
                else
                    ShowPage(new UcIndexPage());
            }
        }

        private static bool IsFullyAnswered(QuestionsClass question)
        {
            return question.IsAnswered && (!question.IsDoubleAnswer || question.IsAnswered2);
        }
        #endregion

        /// <summary>
        /// Each index page holds a hidden StatWindow, which would keep the program running.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            MainWindow._MAINWINDOW.ApplicationExit();
        }
    }
}
