namespace ObdaVik.WinForm.SolutionForms
{
    /// <summary>The meter picker of the batch import: the chosen meter becomes the target of the import form, which comes back ready.</summary>
    public class FrmDropFilesPro : FrmDropForms2
    {
        public FrmDropFilesPro(MainForm main, FrmDropFiles files)
            : base(main, (pro, meter) => { files.ProPath = pro; files.MeterPath = meter; files.btnNext.Enabled = true; files.Visible = true; })
        {
        }
    }
}
