/*
 * Scans mEvents once, keeping the earliest ReminderTime among events that have a reminder set and
 * are not in EventsShown.
 */
using System;

namespace TreNotesM
{
    internal partial class EventScheduler
    {
        //==========
        // Время ближайшего напоминания, ещё не показанного; DateTime.MaxValue, если их нет
        //----------
        private DateTime GetNextTime (DateTime CurTime)
        {
            DateTime nextTime = DateTime.MaxValue;
            foreach (StdItem AEvent in mEvents)
            {
                // Skipping events already shown keeps them from masking later ones.
                if (AEvent.ReminderSet && EventsShown.IndexOf(AEvent) == -1 && AEvent.ReminderTime < nextTime)
                    nextTime = AEvent.ReminderTime;
            }
            return nextTime;
        }
    }
}
