/*
 * Stand-in for UniRx (not served by any registry here), built over System.Reactive. Timers,
 * intervals and the update stream run on the engine stand-in's frame clock: a HistoricalScheduler
 * advanced each frame, so every callback runs on the game's thread during a frame.
 */
extern alias rx;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using RxObservable = rx::System.Reactive.Linq.Observable;
using rx::System.Reactive.Concurrency;
using rx::System.Reactive.Subjects;

namespace UniRx
{
    public struct Unit
    {
        public static readonly Unit Default = new Unit();
    }

    internal static class FrameClock
    {
        internal static HistoricalScheduler scheduler = new HistoricalScheduler();
        /// The game's time; timers count from it, as the scheduler only catches up with it each frame.
        internal static DateTimeOffset Now => DateTimeOffset.MinValue + TimeSpan.FromSeconds(Time.time);
        internal static readonly List<(Behaviour owner, Subject<Unit> subject)> updates = new List<(Behaviour, Subject<Unit>)>();
        internal static readonly List<(IDisposable d, GameObject go)> bound = new List<(IDisposable, GameObject)>();

        static FrameClock()
        {
            Host.OnFrame += Tick;
            Host.ResetStatics += () => { scheduler = new HistoricalScheduler(); updates.Clear(); bound.Clear(); };
        }

        static void Tick()
        {
            scheduler.AdvanceTo(Now);
            foreach (var (owner, subject) in updates.ToArray())
            {
                if (!owner) { updates.Remove((owner, subject)); subject.OnCompleted(); }
                else if (owner.isActiveAndEnabled) subject.OnNext(Unit.Default);
            }
            foreach (var (d, go) in bound.ToArray())
                if (!go) { bound.Remove((d, go)); d.Dispose(); }
        }
    }

    public static class Observable
    {
        public static IObservable<long> Timer(TimeSpan dueTime) => RxObservable.Timer(FrameClock.Now + dueTime, FrameClock.scheduler);
        public static IObservable<long> Interval(TimeSpan period) => RxObservable.Timer(FrameClock.Now + period, period, FrameClock.scheduler);

        /// Passes on the first value that matches, then completes; it never blocks.
        public static IObservable<T> First<T>(this IObservable<T> source, Func<T, bool> predicate) =>
            RxObservable.Take(RxObservable.Where(source, predicate), 1);

        public static IObservable<Unit> AsObservable(this UnityEvent unityEvent) =>
            RxObservable.Create<Unit>(observer =>
            {
                Action handler = () => observer.OnNext(Unit.Default);
                unityEvent.AddListener(handler);
                return () => unityEvent.RemoveListener(handler);
            });
    }

    public static class ObservableExtensions
    {
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext) =>
            rx::System.ObservableExtensions.Subscribe(source, onNext);
    }

    public static class DisposableExtensions
    {
        /// Disposes the subscription when the object is destroyed.
        public static T AddTo<T>(this T disposable, GameObject gameObject) where T : IDisposable
        {
            FrameClock.bound.Add((disposable, gameObject));
            return disposable;
        }
        public static T AddTo<T>(this T disposable, Component component) where T : IDisposable =>
            AddTo(disposable, component.gameObject);
    }
}

namespace UniRx.Triggers
{
    public static class ObservableTriggerExtensions
    {
        /// Emits once a frame while the component is active and enabled; completes when it is destroyed.
        public static IObservable<Unit> UpdateAsObservable(this Component component)
        {
            var subject = new Subject<Unit>();
            FrameClock.updates.Add(((Behaviour)component, subject));
            return subject;
        }
    }
}
