namespace ZWLibrary
{
    /// <summary>Progress of a long job on the command line: the title, then every tenth of the way done.</summary>
    public class ProgressBar
    {
        private readonly int _limit;
        private int _done;
        private int _shown;

        public ProgressBar(string title, int limit)
        {
            _limit = limit;
            ZWPrinter.Print("\n" + title + ": 0%");
        }

        public void Step()
        {
            _done++;
            int percent = _limit > 0 ? _done * 100 / _limit : 100;
            if (percent / 10 <= _shown / 10) return;
            _shown = percent;
            ZWPrinter.Print(" " + percent + "%");
        }

        public void Stop()
        {
            ZWPrinter.NewLine();
        }
    }
}
