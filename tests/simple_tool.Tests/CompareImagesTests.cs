/*
 * Runs the image compare page end to end on two fresh folders. Each folder holds a.raw with equal
 * bytes and b.raw, whose last byte differs between the folders. Both list boxes are filled from
 * these folders, then the same two pairs go through the single compare and the batch compare. The
 * asserts tie the single verdict to byte equality of the selected pair. They also expect the batch
 * result list to hold one entry per pair.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace simple_tool.Tests
{
    public class CompareImagesTests
    {
        [Fact]
        public void Compare_and_batch_compare_two_folders()
        {
            string sim = Ui.NewFolder();
            string real = Ui.NewFolder();
            File.WriteAllBytes(Path.Combine(sim, "a.raw"), new byte[] { 1, 2, 3 });
            File.WriteAllBytes(Path.Combine(real, "a.raw"), new byte[] { 1, 2, 3 });
            File.WriteAllBytes(Path.Combine(sim, "b.raw"), new byte[] { 1, 2, 3 });
            // b.raw differs from its partner only in the last byte (3 against 4), and that alone
            // must give a "different" verdict.
            File.WriteAllBytes(Path.Combine(real, "b.raw"), new byte[] { 1, 2, 4 });

            using (var form = Ui.Open("tabPage_cmpimg"))
            {
                Ui.Set(form, "textBox_cmpimg_simoutpath", sim);
                Ui.Set(form, "textBox_cmpimg_realoutpath", real);
                Ui.Click(form, "button_cmpimg_refreshsim");
                Ui.Click(form, "button_cmpimg_refreshreal");
                var sim_list = Ui.Find<ListBox>(form, "listBox_cmpimg_simoutimgs");
                var real_list = Ui.Find<ListBox>(form, "listBox_cmpimg_realoutimgs");
                // The sim listing comes back in name order; the real list is not checked, but the
                // same indexes select its files below.
                Assert.Equal(new object[] { "a.raw", "b.raw" }, sim_list.Items.Cast<object>().ToArray());

                sim_list.SelectedIndex = 0;
                real_list.SelectedIndex = 0;
                Ui.Click(form, "button_cmpimg_cmp");
                Assert.EndsWith("[a.raw] with [a.raw] : the same", Ui.Output(form));

                sim_list.SelectedIndex = 1;
                real_list.SelectedIndex = 1;
                Ui.Click(form, "button_cmpimg_cmp");
                Assert.EndsWith("[b.raw] with [b.raw] : different", Ui.Output(form));

                Ui.Click(form, "button_cmpimg_batchcmp");
                // The batch result holds one entry per listed pair in list order, and the equal
                // pair shows as "---" rather than "the same".
                Assert.Equal(new object[] { "---", "different" }, Ui.Find<ListBox>(form, "listBox_cmpimg_results").Items.Cast<object>().ToArray());
            }
        }
    }
}
