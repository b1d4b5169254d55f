using Xunit;

// The tool keeps static state (MainForm.Form1, MainForm.TorsaRix): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
