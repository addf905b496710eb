/*
 * Drives a guide window by holding the current page tag in TagStr, which the window's bindings
 * read. NextCourseCommand moves between pages, hides the guide or restores it, and CloseCommand
 * sets DialogResult to true. When the window closes, its Closed handler calls
 * SoftUtility.SetCourse(true).
 */
using taldario.PDFCreator.Utilities.UserUtility;
using System.Windows;

namespace taldario.PDFCreator.UI.Presentation.UserControls
{
    public class CourseViewModel : ViewModelBase
    {
        private string tagStr;
        /// <summary>

        /// 标签数据

        /// </summary>

        public string TagStr
        {
            get
            {
                return tagStr;
            }
            set { SetProperty(ref tagStr, value); }
        }
        private bool? dialogResult;
        /// <summary>

        /// xaml中控制窗体关闭

        /// </summary>

        public bool? DialogResult
        {
            get
            {
                return dialogResult;
            }
            set { SetProperty(ref dialogResult, value); }
        }
        /// <summary>
        /// Remembers the page that was showing when "close" was last handled, so that "reduction"
        /// can return to it.
        /// </summary>
        private string savedTag = "0";

        public CourseViewModel()
        {
            // The guide opens on page "1".
            TagStr = "1";
        }
        public System.Windows.Input.ICommand NextCourseCommand
        {
            get
            {
                // Each read builds a new command, and the string command parameter is passed to
                // NextCourse as the tag.
                return new taldario.PDFCreator.Utilities.UserUtility.Commands<string>(NextCourse);
            }
        }

        public System.Windows.Input.ICommand CourseDetailCommand
        {
            get
            {
                return new Commands(() =>
                {
                    SoftUtility.CustomerService("JC");//客服类型JC中文指引
                }

                );
            }
        }
        public System.Windows.Input.ICommand CloseCommand
        {
            get
            {
                return new Commands<object>((obj) =>
                {
                    // Setting DialogResult through the binding is how XAML closes the window,
                    // which then raises Closed.
                    DialogResult = true;
                }

                );
            }
        }
        /// <summary>
        /// 下一个指引
        /// </summary>
        /// <param name="tag"></param>
        private void NextCourse(string tag)
        {
            // "close" saves the current page in savedTag and shows page "9"; "reduction" restores the
            // saved page, or page "1" if nothing was ever saved. Any other tag becomes the page
            // directly.
            switch (tag)
            {
                case "close":
                    // For example, on page "4", "close" stores "4" and shows "9", and a later
                    // "reduction" shows "4" again. Handling "close" twice in a row stores "9"
                    // instead.
                    savedTag = TagStr;
                    TagStr = "9";
                    break;
                case "reduction":
                    // savedTag starts as "0", meaning no page has been hidden yet.
                    if (savedTag=="0")
                    {
                        TagStr = "1";
                    }
                    else
                    {
                        TagStr = savedTag;
                    }
                    
                    break;
                default:
                    // Any other tag, such as "5", becomes the page as it is, without being
                    // checked.
                    TagStr = tag;
                    break;
            }
        }

    }
    /// <summary>
    /// Course.xaml 的交互逻辑
    /// </summary>
    public partial class Course : Window
    {
        public Course()
        {
            InitializeComponent();
            // The view model is assigned after InitializeComponent, so bindings in the XAML
            // resolve against it.
            this.DataContext = new CourseViewModel();
            // The handler is attached here so that it runs no matter how the window is closed.
            this.Closed += Course_Closed;
        }

        private void Course_Closed(object sender, System.EventArgs e)
        {
            SoftUtility.SetCourse(true);//关闭时,记录首次教程已执行避免再出来闹人
        }

    }
}
