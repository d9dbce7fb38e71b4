// Stand-in for the phone and for Xamarin.Forms' Android platform, which can't run here: it does the
// host's part, signs in the PIN given as its argument, starts App as MainActivity does, prints the
// page on top as text and reads the user's taps and typing from standard input.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using TonometrX;
using TonometrX.Models;
using TonometrX.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsHost
{
    public class Host : SynchronizationContext, IPlatformServices, ISystemResourcesProvider
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int operations;
        Entry focused;

        public App App { get; }

        public Page Top => ((NavigationPage)App.MainPage).CurrentPage;

        public static void Main(string[] args)
        {
            var host = new Host(args.FirstOrDefault());
            Console.Write(host.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                host.Do(line);
                Console.Write(host.Screen());
            }
        }

        public Host(string pin)
        {
            SetSynchronizationContext(this);
            Device.PlatformServices = this;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(this);
            UserService.User = pin == null ? null : new User { PIN = pin };
            App = new App();
        }

        /// <summary>
        /// Acts as the user's finger, then runs what the action posted until its handlers are done.
        /// </summary>
        public void Do(string line)
        {
            SetSynchronizationContext(this);
            var words = line.Split(' ', 3);
            switch (words[0])
            {
                case "tap":
                    Views(Top).OfType<Button>().First(b => b.Text == line.Substring(4)).SendClicked();
                    break;
                case "type":
                    var entry = Top.FindByName<Entry>(words[1]);
                    focused?.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
                    entry.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
                    focused = entry;
                    entry.Text += words.Length > 2 ? words[2] : "";
                    break;
                case "back":
                    Top.Navigation.PopAsync();
                    break;
            }
            while (operations > 0 || queue.Count > 0)
            {
                queue.Take()();
            }
        }

        public string Screen()
        {
            var text = new StringBuilder($"== {Top.Title} ==\n");
            foreach (var view in Views(Top))
            {
                if (view is Label label && label.IsVisible)
                {
                    text.AppendLine(label.Text);
                }
                else if (view is Entry entry)
                {
                    text.AppendLine($"{entry.StyleId}: {entry.Text}");
                }
                else if (view is Button button)
                {
                    text.AppendLine($"[{button.Text}]");
                }
                else if (view is ListView list)
                {
                    foreach (var item in list.ItemsSource)
                    {
                        var cell = (ViewCell)list.ItemTemplate.CreateContent();
                        cell.BindingContext = item;
                        text.AppendLine(string.Join(" | ", Views(cell.View).OfType<Label>().Select(l => l.Text)));
                    }
                }
            }
            return text.ToString();
        }

        static IEnumerable<Element> Views(Element element)
        {
            return ((IElementController)element).LogicalChildren.SelectMany(child => new[] { child }.Concat(Views(child)));
        }

        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));
        // Async void handlers count as operations; their ends are queued, so the pump in Do runs
        // until each handler has finished.
        public override void OperationStarted() => operations++;
        public override void OperationCompleted() => queue.Add(() => operations--);

        /// <summary>
        /// Always false in this host, while Android reports true when called off the main thread.
        /// </summary>
        public bool IsInvokeRequired => false;
        /// <summary>
        /// Fixed to Light here; on a device the theme follows the system setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public string RuntimePlatform => Device.Android;
        public void BeginInvokeOnMainThread(Action action) => queue.Add(action);
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        /// <summary>
        /// Every named size is 14 here, whatever size or element is asked, while on Android each
        /// NamedSize maps to its own font size.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public Color GetNamedColor(string name) => Color.Default;
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        /// <summary>
        /// Nothing is measured here: each view gets an empty size request, unlike Android, which
        /// measures the native view.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
        public Ticker CreateTicker() => throw new NotImplementedException();
        public string GetHash(string input) => throw new NotImplementedException();
        public string GetMD5Hash(string input) => throw new NotImplementedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotImplementedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotImplementedException();
        public void OpenUriAction(Uri uri) => throw new NotImplementedException();
        /// <summary>
        /// Timers throw here, while Device.StartTimer on Android calls back on the main thread at
        /// each interval.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotImplementedException();
        public void QuitApplication() => throw new NotImplementedException();
    }
}
