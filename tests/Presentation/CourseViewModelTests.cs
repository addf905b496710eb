/*
 * Checks CourseViewModel's page stepping and closing. A handler records TagStr at every
 * PropertyChanged, so the list holds the page after each change. The test also shows that setting
 * the page already shown raises no event.
 */
using System.Collections.Generic;
using taldario.PDFCreator.UI.Presentation.UserControls;
using Xunit;

namespace Enterprise.Tests.Presentation
{
    // The view model runs under Mono; the Course window and LoginModeConverter need WPF, which does not.
    public class CourseViewModelTests
    {
        [Fact]
        public void NextCourse_PagesCloseAndReduction()
        {
            var vm = new CourseViewModel();
            var changed = new List<string>();
            // The lambda reads vm.TagStr when each event fires, so it records the value after the
            // change.
            vm.PropertyChanged += (s, e) => changed.Add(vm.TagStr);
            Assert.Equal("1", vm.TagStr);

            vm.NextCourseCommand.Execute("3");
            vm.NextCourseCommand.Execute("close");
            Assert.Equal("9", vm.TagStr);
            vm.NextCourseCommand.Execute("reduction");
            Assert.Equal("3", vm.TagStr);
            // The page is already "3", so no event fires here. That is why the list ends with
            // three entries and not four.
            vm.NextCourseCommand.Execute("3");
            Assert.Equal(new[] { "3", "9", "3" }, changed);

            var fresh = new CourseViewModel();
            // On a new model at page "1", "reduction" leaves the page at "1". From "9" it gave
            // "3".
            fresh.NextCourseCommand.Execute("reduction");
            Assert.Equal("1", fresh.TagStr);
        }

        [Fact]
        public void CloseCommand_SetsDialogResult()
        {
            var vm = new CourseViewModel();
            // CloseCommand can run with a null parameter, and running it sets DialogResult to
            // true.
            Assert.True(vm.CloseCommand.CanExecute(null));
            vm.CloseCommand.Execute(null);
            Assert.True(vm.DialogResult);
        }
    }
}
