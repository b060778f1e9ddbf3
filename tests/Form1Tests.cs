/*
 * These xUnit tests build and show a real Form1 and check what its text box and property grid
 * hold. Find returns the form's single control of a given type. Single throws if there is none or
 * more than one.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LV3319;
using Xunit;

namespace LV3319.Tests
{
    public class Form1Tests
    {
        static T Find<T>(Form f) { return f.Controls.OfType<T>().Single(); }

        [Fact]
        public void OpensWithTheDefaultBytesAndTheSettingsInTheGrid()
        {
            using (var form = new Form1())
            {
                form.Show();
                Assert.Equal(SaveDataTests.Defaults, Find<TextBox>(form).Text);
                var shown = Assert.IsType<SAVE_DATA>(Find<PropertyGrid>(form).SelectedObject);
                Assert.Equal(80, shown.Volume_Control_L);
            }
        }

        [Fact]
        public void AChangeInTheGridRefreshesTheBytes()
        {
            using (var form = new Form1())
            {
                form.Show();
                var grid = Find<PropertyGrid>(form);
                // The grid items are reached through the root item, which is found by walking up
                // from the selected item.
                GridItem root = grid.SelectedGridItem;
                while (root.Parent != null) root = root.Parent;
                // This searches the top-level items and their children, so the property is found
                // whether or not it sits under a category.
                var item = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>().Concat(new[] { c }))
                    .Single(i => i.PropertyDescriptor != null && i.PropertyDescriptor.Name == "Input_Gain_L");
                object old = item.Value;
                // Setting the value directly does not raise the grid's event, so the reflection
                // call below is needed to reach the form's handler.
                item.PropertyDescriptor.SetValue(grid.SelectedObject, (ushort)10);
                // Raise the grid's event as a user's edit does.
                typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new PropertyValueChangedEventArgs(item, old) });
                // With the default LRSync_Flg, a gain of 10 turns both bytes 2 and 3 into 50.
                Assert.StartsWith("00-00-50-50-62-62-", Find<TextBox>(form).Text);
            }
        }
    }
}
