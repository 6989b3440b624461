/*
 * Exposes the epilepsy question-and-answer texts as 27 numbered pairs for the view to bind to. The
 * constructor reads every QuestionN and AnswerN string from AppResources once, so the texts are
 * whatever AppResources returned when the view model was created. The properties are plain
 * auto-properties that never raise PropertyChanged, so a later change in the resources only shows
 * up on a newly created instance.
 */
using EpilespyHelpApplication.Properties;

namespace EpilespyHelpApplication.ViewModel
{
    /// <summary>
    /// Derives from EpilepsyPageViewModelBase, which provides the PropertyChanged event, but no
    /// setter here raises it, so bound views read each value once.
    /// </summary>
    public class AboutEpilepsyPageViewModel :EpilepsyPageViewModelBase
    {

        //Question and Answer Lable
        public string Question1Text
        {
            // Each QuestionNText is filled from AppResources.QuestionN and pairs with the
            // AnswerNText of the same N.
            get;
            set;
        }
        public string Question2Text
        {
            get;
            set;
        }
        public string Question3Text
        {
            get;
            set;
        }
        public string Question4Text
        {
            get;
            set;
        }
        public string Question5Text
        {
            get;
            set;
        }
        public string Question6Text
        {
            get;
            set;
        }
        public string Question7Text
        {
            get;
            set;
        }
        public string Question8Text
        {
            get;
            set;
        }
        public string Question9Text
        {
            get;
            set;
        }
        public string Question10Text
        {
            get;
            set;
        }
        public string Question11Text
        {
            get;
            set;
        }
        public string Question12Text
        {
            get;
            set;
        }
        public string Question13Text
        {
            get;
            set;
        }
        public string Question14Text
        {
            get;
            set;
        }
        public string Question15Text
        {
            get;
            set;
        }
        public string Question16Text
        {
            get;
            set;
        }
        public string Question17Text
        {
            get;
            set;
        }
        public string Question18Text
        {
            get;
            set;
        }
        public string Question19Text
        {
            get;
            set;
        }
        public string Question20Text
        {
            get;
            set;
        }
        public string Question21Text
        {
            get;
            set;
        }
        public string Question22Text
        {
            get;
            set;
        }
        public string Question23Text
        {
            get;
            set;
        }
        public string Question24Text
        {
            get;
            set;
        }
        public string Question25Text
        {
            get;
            set;
        }
        public string Question26Text
        {
            get;
            set;
        }
        /// <summary>
        /// Question27Text is the last question. Adding a 28th pair takes a new property here, a
        /// matching Answer28Text, two assignments in the constructor and the AppResources members
        /// those assignments read.
        /// </summary>
        public string Question27Text
        {
            get;
            set;
        }

        /// <summary>
        /// The answer properties mirror the questions one to one, from Answer1Text through
        /// Answer27Text, and each is filled from the AppResources member of the same number.
        /// </summary>
        public string Answer1Text
        {
            get;
            set;
        }
        public string Answer2Text
        {
            get;
            set;
        }
        public string Answer3Text
        {
            get;
            set;
        }
        public string Answer4Text
        {
            get;
            set;
        }
        public string Answer5Text
        {
            get;
            set;
        }
        public string Answer6Text
        {
            get;
            set;
        }
        public string Answer7Text
        {
            get;
            set;
        }
        public string Answer8Text
        {
            get;
            set;
        }
        public string Answer9Text
        {
            get;
            set;
        }
        public string Answer10Text
        {
            get;
            set;
        }
        public string Answer11Text
        {
            get;
            set;
        }
        public string Answer12Text
        {
            get;
            set;
        }
        public string Answer13Text
        {
            get;
            set;
        }
        public string Answer14Text
        {
            get;
            set;
        }
        public string Answer15Text
        {
            get;
            set;
        }
        public string Answer16Text
        {
            get;
            set;
        }
        public string Answer17Text
        {
            get;
            set;
        }
        public string Answer18Text
        {
            get;
            set;
        }
        public string Answer19Text
        {
            get;
            set;
        }
        public string Answer20Text
        {
            get;
            set;
        }
        public string Answer21Text
        {
            get;
            set;
        }
        public string Answer22Text
        {
            get;
            set;
        }
        public string Answer23Text
        {
            get;
            set;
        }
        public string Answer24Text
        {
            get;
            set;
        }
        public string Answer25Text
        {
            get;
            set;
        }
        public string Answer26Text
        {
            get;
            set;
        }
        public string Answer27Text
        {
            get;
            set;
        }

        /// <summary>
        /// Assigns all 54 texts in one pass, questions first and then answers. The order has no
        /// effect because each property is independent of the others.
        /// </summary>
        public AboutEpilepsyPageViewModel()
        {
            // The values are set here, before any view can hold this instance, so auto-properties
            // without notification are enough: the view sees the final values the first time it
            // reads them.
            Question1Text = AppResources.Question1;
            Question2Text = AppResources.Question2;
            Question3Text =AppResources.Question3;
            Question4Text = AppResources.Question4;
            Question5Text = AppResources.Question5;
            Question6Text = AppResources.Question6;
            Question7Text = AppResources.Question7;
            Question8Text = AppResources.Question8;
            Question9Text = AppResources.Question9;
            Question10Text = AppResources.Question10;
            Question11Text = AppResources.Question11;
            Question12Text = AppResources.Question12;
            Question13Text = AppResources.Question13;
            Question14Text = AppResources.Question14;
            Question15Text = AppResources.Question15;
            Question16Text = AppResources.Question16;
            Question17Text = AppResources.Question17;
           Question18Text = AppResources.Question18;
            Question19Text = AppResources.Question19;
            Question20Text = AppResources.Question20;
            Question21Text =AppResources.Question21;
            Question22Text = AppResources.Question22;
            Question23Text = AppResources.Question23;
            Question24Text = AppResources.Question24;
            Question25Text = AppResources.Question25;
            Question26Text = AppResources.Question26;
            Question27Text = AppResources.Question27;
           

            // AnswerN must come from AppResources.AnswerN. A shifted number would show an answer
            // under the wrong question.
            Answer1Text = AppResources.Answer1;
            Answer2Text = AppResources.Answer2;
            Answer3Text = AppResources.Answer3;
            Answer4Text = AppResources.Answer4;
            Answer5Text = AppResources.Answer5;
            Answer6Text = AppResources.Answer6;
            Answer7Text = AppResources.Answer7;
            Answer8Text = AppResources.Answer8;
            Answer9Text = AppResources.Answer9;
            Answer10Text = AppResources.Answer10;
            Answer11Text = AppResources.Answer11;
            Answer12Text = AppResources.Answer12;
            Answer13Text = AppResources.Answer13;
            Answer14Text = AppResources.Answer14;
            Answer15Text = AppResources.Answer15;
            Answer16Text = AppResources.Answer16;
            Answer17Text =AppResources.Answer17;
           Answer18Text = AppResources.Answer18;
            Answer19Text = AppResources.Answer19;
            Answer20Text = AppResources.Answer20;
            Answer21Text = AppResources.Answer21;
            Answer22Text = AppResources.Answer22;
            Answer23Text = AppResources.Answer23;
            Answer24Text = AppResources.Answer24;
            Answer25Text = AppResources.Answer25;
            Answer26Text = AppResources.Answer26;
            // This is the last assignment; after the constructor returns, the texts change only if
            // other code uses the public setters.
            Answer27Text = AppResources.Answer27;
        }
    }
}
