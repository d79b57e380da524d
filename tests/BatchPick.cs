/*
 * Tests of the batch picker frmSelectTables, reached from a frmRestore opened by the batch-export
 * entry. Pick drives it from start to finish and is reused by RestoreJobTests. The tests compare
 * the table list it writes into txtTables for given date ranges and check boxes, sorted ordinally
 * first. They also check that a start date after the end is refused and leaves txtTables empty.
 */
using System;
using System.Windows.Forms;
using Basic.MySQLManageClient.View;
using Xunit;

namespace Basic.MySQLManageClient.Tests
{
    /// <summary>
    /// The batch table picker as 批量导出数据 opens it: its choice by date range and group.
    /// </summary>
    public class BatchPick
    {
        public BatchPick()
        {
            // xUnit builds a new instance for every test, so this runs before each one.
            Ui.Reset();
        }

        /// <summary>Opens frmSelectTables from the form, sets it, presses OK and returns the form's table list.</summary>
        internal static string Pick(frmRestore form, DateTime start, DateTime end, bool dated, bool fixedTables, bool views)
        {
            // The marker lets the later check tell a newly written list from the one left by an
            // earlier Pick on the same form, even when both lists are equal.
            Ui.On(form, () => Ui.Find<TextBox>(form, "txtTables").Text = "?");
            frmSelectTables picker = Open(form);
            Set(picker, start, end, dated, fixedTables, views);
            Ui.Press(picker, "btn_ok");
            Ui.WaitUntil(() => Ui.On(form, () => Ui.Find<TextBox>(form, "txtTables").Text) != "?");
            return Ui.On(form, () => Ui.Find<TextBox>(form, "txtTables").Text);
        }

        private static frmSelectTables Open(frmRestore form)
        {
            Ui.Press(form, "btnSelectTables");
            return Ui.WaitForm<frmSelectTables>();
        }

        private static void Set(frmSelectTables picker, DateTime start, DateTime end, bool dated, bool fixedTables, bool views)
        {
            Ui.On(picker, () =>
            {
                Ui.Find<DateTimePicker>(picker, "dt_start").Value = start;
                Ui.Find<DateTimePicker>(picker, "dt_end").Value = end;
                // The parameters bind cbox1 to the dated group, cbox5 to the fixed tables and
                // cbox4 to views.
                Ui.Find<CheckBox>(picker, "cbox1").Checked = dated;
                Ui.Find<CheckBox>(picker, "cbox5").Checked = fixedTables;
                Ui.Find<CheckBox>(picker, "cbox4").Checked = views;
            });
        }

        [Fact]
        public void DatedTablesFollowTheRangeAndEachGroupItsBox()
        {
            // Names mix fixed tables with year (2026), month (202512, 202602) and day (20260110,
            // 20260201) suffixes, so each range below includes some and excludes others.
            RestoreJobTests.MakeDatabase("t_pick", "CREATE TABLE kj_device (id int); CREATE TABLE kj_hour2026 (id int); CREATE TABLE cf_hour202512 (id int); " +
                "CREATE TABLE kj_feedinfo20260110 (id int); CREATE TABLE kj_hour20260201 (id int); CREATE TABLE kj_hour202602 (id int); CREATE TABLE kj_day01 (id int); CREATE TABLE rsaencryptfile_key (id int);");
            frmRestore form = Ui.OpenRestore("tlbBatchExport");
            RestoreJobTests.Fill(form, "t_pick", RestoreJobTests.TempFile("t_pick.bak"));
            DateTime start = new DateTime(2026, 1, 1), end = new DateTime(2026, 1, 31);

            // For January 2026 with both boxes, the 2026 year table and the 10 January table fall
            // in range. kj_device is the fixed table. The 202512, 202602 and 20260201 tables fall
            // outside.
            Assert.Equal("kj_day01,kj_device,kj_feedinfo20260110,kj_hour2026,rsaencryptfile_key", Sorted(Pick(form, start, end, true, true, false)));
            // From 20 December 2025 to 1 February 2026, the 202512 and 202602 month tables and the
            // 20260201 day table are in. Without the fixed box, kj_device drops out, while
            // kj_day01 and rsaencryptfile_key stay with the dated group.
            Assert.Equal("cf_hour202512,kj_day01,kj_feedinfo20260110,kj_hour2026,kj_hour202602,kj_hour20260201,rsaencryptfile_key", Sorted(Pick(form, new DateTime(2025, 12, 20), new DateTime(2026, 2, 1), true, false, false)));
            // The fixed box alone gives just kj_device, so no sort is needed.
            Assert.Equal("kj_device", Pick(form, start, end, false, true, false));
            Ui.Close(form);
        }

        [Fact]
        public void AStartAfterTheEndIsRefused()
        {
            frmRestore form = Ui.OpenRestore("tlbBatchExport");
            RestoreJobTests.Fill(form, "mysql", RestoreJobTests.TempFile("t_refused_pick.bak"));
            frmSelectTables picker = Open(form);
            // Start on 1 February and end on 1 January, so the start comes after the end.
            Set(picker, new DateTime(2026, 2, 1), new DateTime(2026, 1, 1), true, true, false);

            Ui.Press(picker, "btn_ok");

            Assert.Equal("开始时间不能大于结束时间，请重新选择备份日期！", Ui.CloseMessageBox());
            // The refusal leaves the picker open with blnOK false, and cancelling must leave
            // txtTables empty.
            Assert.False(picker.blnOK);
            Ui.Press(picker, "btn_cancel");
            Ui.WaitUntil(() => !picker.Visible);
            Assert.Equal("", Ui.On(form, () => Ui.Find<TextBox>(form, "txtTables").Text));
            Ui.Close(form);
        }

        private static string Sorted(string tables)
        {
            string[] names = tables.Split(',');
            // Ordinal order keeps the comparison free of the picker's order and of culture rules
            // for underscores and digits.
            Array.Sort(names, StringComparer.Ordinal);
            return string.Join(",", names);
        }
    }
}
