using System;
using System.Collections;
using System.Windows.Forms;
using System.Timers;
using System.Runtime.InteropServices;

namespace TreNotesM
{
    //==========
    // Класс планировщика событий
    //----------
    internal partial class EventScheduler
    {
        // Флаги воспроизведения звука
        private const uint SND_ASYNC = 0x0001;
        private const uint SND_NOWAIT = 0x2000;
        private const uint SND_FILENAME = 0x00020000;

        [DllImport("winmm.dll")]
        private static extern bool PlaySoundA (IntPtr pszSound, IntPtr hmod, uint fdwSound);

        // Список событий
        private ArrayList mEvents;

        // Список показанных напоминаний
        private ArrayList EventsShown;

        // Таймер для вызова проверки событий в списке
        private System.Timers.Timer mTimer;

        // Последнее время запуска проверки напоминаний
        private DateTime LastTime;

        // Общие данные приложения
        private CommonData AppData;

        // Диалог уведомления о событии
        private RemindForm RemindDlg;

        // Главное окно
        private Form OwnerForm;

        // Обработчик события ReminderOpen
        public delegate void ReminderOpenEventHandler (System.Object sender, ReminderOpenEventArgs e);
        public event ReminderOpenEventHandler ReminderOpen;


        //==========
        // Обработчик таймера напоминаний
        //----------
        private void Timer_Elapsed (System.Object sender, ElapsedEventArgs e)
        {

            // The finally block always re-arms the timer, so a failure while showing reminders
            // does not stop scheduling; AutoReset is off, so without this restart the timer would
            // never fire again.
            try
            {
                // Проверить все события
                ArrayList aReminders = new ArrayList();
                IEnumerator eventenum = mEvents.GetEnumerator();
                while (eventenum.MoveNext())
                {
                    StdItem AEvent = (StdItem)eventenum.Current;
                    if (AEvent.ReminderSet == true)
                        if (DateTime.Compare(AEvent.ReminderTime,e.SignalTime) < 0)
                            if (EventsShown.IndexOf(AEvent) == -1)
                            {
                                aReminders.Add(AEvent);
                                // Marking the item as shown keeps it out of later ticks until the
                                // dialog closes, so one due reminder plays the sound only once.
                                EventsShown.Add(AEvent);
                            }
                }

                if (aReminders.Count > 0)
                {
                    // Определить звук для напоминания
                    string smPath = AppData.AppConf.ReminderSound;
                    // A sound name in parentheses names a bundled file: "(bell)" becomes
                    // StartupPath\bell.wav. Any other value is used as a full path.
                    if (smPath.IndexOf("(") == 0)
                        smPath = Application.StartupPath + @"\" + smPath.Substring(1, smPath.Length - 2) + ".wav";

                    // Вывести напоминания
                    IntPtr hString = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(smPath);
                    try
                    {
                        // SND_ASYNC returns at once instead of blocking the UI thread while the
                        // sound plays; SND_NOWAIT skips playback if the driver is busy.
                        uint flags = SND_ASYNC | SND_NOWAIT | SND_FILENAME;

                        PlaySoundA (hString, IntPtr.Zero, flags);
                    }
                    finally
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(hString);
                    }

                    // Only one reminder dialog exists at a time; later due items are loaded into
                    // the open dialog instead.
                    if (RemindDlg == null)
                    {
                        RemindDlg = new RemindForm(AppData);
                        RemindDlg.LoadEvents (e.SignalTime, aReminders);

                        RemindDlg.Closed += new EventHandler (this.RemindDlgClosed);
                        RemindDlg.ReminderOpen += new RemindForm.ReminderOpenEventHandler (this.DlgReminderOpen);

                        RemindDlg.Show();
                    }
                    else
                    {
                        RemindDlg.LoadEvents (e.SignalTime, aReminders);
                        RemindDlg.Activate ();
                    }
                }

            }
            finally
            {
                mTimer.Interval = SetNextEvent(e.SignalTime);
                mTimer.Start();
            }
        }


        //==========
        // Определить время срабатывания ближайшего напоминания
        //----------
        private double SetNextEvent (DateTime CurTime)
        {
            LastTime = CurTime;
            DateTime nextTime = GetNextTime (CurTime);

            // With no pending reminder the scheduler still wakes every 60 seconds, so reminders
            // added later are found.
            if (nextTime == DateTime.MaxValue)
                return 60000;

            TimeSpan nextVal = nextTime - LastTime;
            // A reminder already past due yields a zero or negative span; 1 ms makes the timer
            // fire almost at once, since the interval must be positive. The timer takes at most
            // Int32.MaxValue ms (about 24.8 days); a later reminder is looked for again then.
            if (nextVal.TotalMilliseconds <= 0)
                return 1;
            else
                return Math.Min(nextVal.TotalMilliseconds, Int32.MaxValue);
        }


        //==========
        // Обработчик события закрытия диалога напоминания
        //----------
        private void RemindDlgClosed (System.Object sender, EventArgs e)
        {
            // Сбросить данные о показанных напоминаниях
            EventsShown.Clear();

            RemindDlg = null;
            OwnerForm.Activate ();
        }

        //==========
        // Обработчик перехода к событию из диалога напоминания об событиях
        //----------
        private void DlgReminderOpen (System.Object sender, ReminderOpenEventArgs e)
        {
            if (ReminderOpen != null)
                ReminderOpen(this, e);
        }

        //==========
        // Конструктор
        //----------
        public EventScheduler (CommonData ComData, Form DlgOwner)
        {
            AppData = ComData;
            OwnerForm = DlgOwner;
            ReminderOpen = null;

            // Инициализация класса
            mEvents = new ArrayList();
            EventsShown = new ArrayList();

            mTimer = new System.Timers.Timer ();
            // The timer fires once per arming; Timer_Elapsed and Start compute each new interval.
            mTimer.AutoReset = false;
            // Elapsed is marshalled to the owner form's thread so the handler can create and
            // update forms.
            mTimer.SynchronizingObject = DlgOwner;
            mTimer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
        }


        //==========
        // Закрыть класс
        //----------
        public void Close ()
        {
            mEvents.Clear ();

            if (RemindDlg != null)
                RemindDlg.Close ();
        }


        //==========
        // Добавление события с напоминанием в очередь
        //----------
        public int AddEvent (StdItem AEvent)
        {
            int iEvent = -1;

            // Duplicates are refused; -1 means the item was already queued.
            if (mEvents.IndexOf(AEvent) == -1)
                iEvent = mEvents.Add (AEvent);

            return iEvent;
        }


        //==========
        // Загрузить все события, для которых выставлены напоминания
        //----------
        public void LoadEvents (BasicItem Root)
        {
            IEnumerator notesenum = Root.GetEnumerator();
            while (notesenum.MoveNext())
            {
                StdItem ANote = (StdItem)notesenum.Current;
                if (ANote.ReminderSet == true)
                    mEvents.Add (ANote);

                // Child notes are walked recursively so reminders at any depth are loaded.
                if (ANote.Count > 0)
                    LoadEvents (ANote);
            }
        }


        //==========
        // Удалить событие с указанным из очереди напоминаний
        //----------
        public void RemoveEvent (int iIndex)
        {
            // Removes by value, so if the item appears twice, only its first occurrence goes.
            mEvents.Remove (mEvents[iIndex]);
        }


        //==========
        // Перезапустить таймер, в соответсвии с ближайшим напоминанием
        //----------
        public void Start ()
        {
            mTimer.Interval = SetNextEvent(DateTime.Now);
            mTimer.Start();
        }


        //==========
        // Остановить таймер
        //----------
        public void Stop ()
        {
            mTimer.Stop();
        }
    }
}
