/*
 * Drives the HiveMind window end to end, the way a user would. Each test calls HiveMindWindow.Run,
 * which builds and shows HiveMindForm on its own STA thread. The test then presses buttons and
 * menu items, edits grid cells and sets numeric controls, all reached by reflection on the form's
 * fields, and pumps the message loop while it waits. A 100 ms WinForms timer spots each new modal
 * dialog, records its title and text in Dialogs, and answers it with the next queued action or
 * with No, Cancel or OK. Afterwards any engine is stopped, every open form is disposed and the
 * temporary working directory is deleted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ChartDirector;
using HiveMind;
using Xunit;

/// <summary>
/// The HiveMind window as its Main builds it (new HiveMindForm(), shown), driven as a user would:
/// buttons, menus, grid cells and the dialogs they open. Modal dialogs are answered from a timer.
/// </summary>
internal class HiveMindWindow
{
   /// <summary>
   /// The form's FitnessFunction holds exactly this text whenever the external example function is
   /// in force, which is also the case right after Defaults. Tests compare against it character for
   /// character.
   /// </summary>
   public const string External = "This is an example for a use of an external fitness function. The function used is minimal square roots for the distance from a moving target coordinate. In order to enter your fitness function, press 'internal'. You may use an external fitness function (not computed by the HiveMind engine), when using the HiveMind dll in your application. note that when using the time-variant fitness function, finetune is disabled.";

   /// <summary>
   /// A test may dispose this form and put a new one here, so cleanup acts on whichever form is
   /// current when the test ends.
   /// </summary>
   public HiveMindForm Form;
   /// <summary>
   /// A fresh directory under the temp path, deleted once Run finishes.
   /// </summary>
   public string WorkDir;
   /// <summary>Title and text of every modal dialog the window opened, in order.</summary>
   public readonly List<string> Dialogs = new List<string>();
   /// <summary>
   /// Consumed in order, one action for each newly seen modal dialog.
   /// </summary>
   readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
   /// <summary>
   /// The timer fires every 100 ms while a dialog stays open, so this set makes sure each dialog is
   /// recorded and answered only once.
   /// </summary>
   readonly HashSet<Form> seen = new HashSet<Form>();

   /// <summary>
   /// Runs the test on its own UI thread with the window shown and a fresh working directory
   /// (null: the one set before stays), then stops the engine and closes the window.
   /// </summary>
   public static void Run(Action<HiveMindWindow> test, bool setWorkDir = true)
   {
      // The working directory is set through static engine methods and outlives the test, so its
      // old value is saved here and put back after the thread ends.
      string before = HiveMindEngine.getWorkingDirectory();
      // The "N" format gives 32 hex digits without hyphens, so every run gets its own directory.
      string dir = Path.Combine(Path.GetTempPath(), "hmtest-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      // An exception thrown on the UI thread would not reach xunit, so it is kept here and
      // rethrown after Join.
      Exception failure = null;
      Thread thread = new Thread(() =>
      {
         // The window, its form and the timer are all created on this thread, so they belong to
         // its message loop.
         HiveMindWindow w = new HiveMindWindow { WorkDir = dir };
         // A WinForms timer ticks only while this thread pumps messages: in Pump, in Until, or
         // inside the nested loop of a modal dialog's ShowDialog. That nested loop is how blocked
         // clicks get answered.
         System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 100 };
         try
         {
            // With setWorkDir false, the directory set before Run stays, so a test can see how the
            // form starts when none is set.
            if (setWorkDir)
            {
               HiveMindEngine.setWorkingDirectory(dir);
            }
            // The timer is started before the form is built, so dialogs raised by the constructor
            // or by Show are answered as well.
            watcher.Tick += (s, e) => w.AnswerDialogs();
            watcher.Start();
            w.Form = new HiveMindForm();
            w.Form.Show();
            // Gives the new form 300 ms of message processing before the test starts acting on it.
            w.Pump(300);
            test(w);
         }
         catch (Exception ex)
         {
            failure = ex;
         }
         finally
         {
            watcher.Stop();
            // The form may already be disposed, for example when a test has replaced it with a new
            // one.
            if (w.Form != null && !w.Form.IsDisposed)
            {
               if (w.Form.hmeng != null)
               {
                  // The engine is stopped and flagged before the form goes, so a run still going
                  // does not outlive the window.
                  w.Form.hmeng.StopNow();
                  w.Form.hmeng.StopMe = true;
               }
               // The monitoring timer is switched off so it cannot tick against a disposed form.
               w.Get<System.Windows.Forms.Timer>("SolveMonitor").Enabled = false;
               w.Form.Dispose();
            }
            // ToList takes a snapshot first, because disposing forms changes Application.OpenForms
            // while it is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
               f.Dispose();
            }
         }
      });
      // WinForms controls and common dialogs need a single-threaded apartment.
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      thread.Join();
      // The engine's directory is restored only when one was set before. Otherwise it keeps the
      // value the test left.
      if (before != null)
      {
         HiveMindEngine.setWorkingDirectory(before);
      }
      // An IOException while deleting is ignored, so a file still held open does not fail a test
      // that passed.
      try { Directory.Delete(dir, true); } catch (IOException) { }
      if (failure != null)
      {
         // The UI thread's exception becomes the inner exception, so its stack trace is kept.
         throw new Exception("Test failed on the UI thread", failure);
      }
   }

   /// <summary>
   /// Runs on every timer tick. It looks at every open form, handles each visible modal dialog
   /// once, and leaves the main form alone.
   /// </summary>
   void AnswerDialogs()
   {
      foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
      {
         // Non-modal forms, such as the registration windows, are skipped; tests find those
         // through Application.OpenForms themselves.
         if (f == Form || !f.Modal || !f.Visible || seen.Contains(f))
         {
            continue;
         }
         seen.Add(f);
         // Message box forms keep their text in a private msgbox_text field. Other dialogs are
         // recorded with an empty text, for example "Fitness Function|".
         FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
         Dialogs.Add(f.Text + "|" + (text == null ? "" : text.GetValue(f)));
         if (answers.Count > 0)
         {
            answers.Dequeue()(f);
         }
         else
         {
            // Without a queued answer, the first No, Cancel or OK button in control-tree order is
            // clicked. A dialog with none of these is simply closed.
            Button b = Controls(f).OfType<Button>().FirstOrDefault(x => x.Text == "No" || x.Text == "Cancel" || x.Text == "OK");
            if (b != null) b.PerformClick(); else f.Close();
         }
      }
   }

   /// <summary>The next modal dialog is answered by this action (default: No, Cancel or OK).</summary>
   public void Answer(Action<Form> answer)
   {
      answers.Enqueue(answer);
   }

   /// <summary>
   /// Walks depth first, yielding each control before its children, so controls nested in panels
   /// and tab pages are reached too.
   /// </summary>
   public static IEnumerable<Control> Controls(Control c)
   {
      foreach (Control k in c.Controls)
      {
         yield return k;
         foreach (Control z in Controls(k)) yield return z;
      }
   }

   public static void Click(Form f, string button)
   {
      // "&" is stripped, so a caption with a mnemonic like "&Save" matches "Save". First throws
      // when no button matches.
      Controls(f).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
   }

   public T Get<T>(string field)
   {
      // Reads a field declared on HiveMindForm from the current form. An unknown name makes
      // GetField return null and the call throw; a wrong T fails the cast.
      return (T)typeof(HiveMindForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
   }

   /// <summary>
   /// Runs the message loop for a wall-clock time of ms milliseconds, with 10 ms sleeps between
   /// passes, so timers, queued events and the dialog watcher all get to run.
   /// </summary>
   public void Pump(int ms)
   {
      DateTime end = DateTime.Now.AddMilliseconds(ms);
      while (DateTime.Now < end)
      {
         Application.DoEvents();
         Thread.Sleep(10);
      }
   }

   /// <summary>
   /// The condition is checked before any pumping, so a condition that is already true returns at
   /// once. After the deadline the result is false, and callers assert on it.
   /// </summary>
   public bool Until(Func<bool> condition, int ms)
   {
      DateTime end = DateTime.Now.AddMilliseconds(ms);
      while (!condition())
      {
         if (DateTime.Now > end) return false;
         Application.DoEvents();
         Thread.Sleep(20);
      }
      return true;
   }

   /// <summary>Clicks a toolbar button or menu item, or a button (on its tab, as a user would).</summary>
   public void Press(string name)
   {
      // Unlike Get, this looks only at non-public fields.
      object item = typeof(HiveMindForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
      if (item is ToolStripItem tsi)
      {
         tsi.PerformClick();
      }
      else
      {
         // The button's tab page is selected first, so the button is on the visible page when it
         // is clicked.
         ShowTab((Control)item);
         ((Button)item).PerformClick();
      }
      Pump(50);
   }

   void ShowTab(Control c)
   {
      // Walks every ancestor, so nested tab controls each switch to the page that holds c.
      for (; c != null; c = c.Parent)
      {
         if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
      }
   }

   /// <summary>Types text into a cell of a grid and leaves it (a blank row of the grid is its new row).</summary>
   public void Edit(string grid, int col, int row, string text)
   {
      DataGridView g = Get<DataGridView>(grid);
      ShowTab(g);
      g.Focus();
      // Making a cell of the grid's blank row current and editing it turns that row into a real
      // row.
      g.CurrentCell = g[col, row];
      g.BeginEdit(true);
      g.EditingControl.Text = text;
      // EndEdit commits the typed text, which lets the form's grid handlers check it and refresh
      // the Solve button and status.
      g.EndEdit();
      Pump(30);
   }

   public string Status => Get<ToolStripTextBox>("EngineStatus").Text;
   /// <summary>
   /// One line per result entry, in list order.
   /// </summary>
   public string Results => string.Join("\n", Get<ListBox>("lstbxResults").Items.Cast<object>());
   public bool SolveEnabled => Get<ToolStripButton>("btnSolve").Enabled;

   public void Value(string name, decimal value)
   {
      Get<NumericUpDown>(name).Value = value;
   }

   /// <summary>Default variables: dims rows X1.. of range +-range.</summary>
   public void Defaults(int dims, int range)
   {
      // Count and range are set before the button is pressed, because the press reads them to
      // build rows X1..Xdims.
      Value("ncDimensions", dims);
      Value("ncRang", range);
      Press("btnDeafult");
   }

   /// <summary>Enters a fitness function through its dialog: kind is Internal, External or Python.</summary>
   public void Fitness(string kind, string text)
   {
      // The answer is queued before the press, because the press blocks in the modal dialog until
      // the timer answers it.
      Answer(f =>
      {
         Controls(f).OfType<RadioButton>().First(r => r.Text == kind).Checked = true;
         if (text != null) Controls(f).OfType<System.Windows.Forms.TextBox>().First().Text = text;
         Click(f, "OK");
      });
      Press("btnFitenss");
      // Waits until the queued answer has been used, so the dialog has closed before the form is
      // checked.
      Until(() => answers.Count == 0, 3000);
      Pump(100);
      // Drops this dialog's record (the first match only), so Dialogs keeps holding only the
      // dialogs a test did not ask for.
      Dialogs.Remove("Fitness Function|");
   }

   /// <summary>
   /// Two variables in [-10, 10], the constant a = 3, the constraint [D2] >= 1 and the internal formula
   /// (D1 - a)^2 + D2^2: the constrained minimum is 1 at (3, 1).
   /// </summary>
   public void Problem(int generations = 100)
   {
      Defaults(2, 10);
      Edit("dgConsts", 0, 0, "a");
      Edit("dgConsts", 1, 0, "3");
      Edit("dgConstraints", 0, 0, "[D2] >= 1");
      Fitness("Internal", "Pow([D1]-[a],2)+Pow([D2],2)");
      // 20 particles, with the run stopping after 30 generations without improvement.
      Value("SelectParticles", 20);
      Value("SelectGenerations", generations);
      Value("SelectStall", 30);
   }

   /// <summary>Solves and waits until the window lists the result and gives the grids back.</summary>
   public void Solve()
   {
      Press("btnSolve");
      // The dimensions grid is disabled while a run is going, so Score together with an enabled
      // grid means the run is over. The failure message carries the status text.
      Assert.True(Until(() => Results.Contains("Score") && Get<DataGridView>("dgDimensions").Enabled, 30000), "no result: " + Status);
      // Keeps pumping for 1.1 s after the result shows, so later updates to the window settle
      // before the test reads it.
      Pump(1100);
   }

   /// <summary>The score and variables of the first result the window lists.</summary>
   public double[] Listed()
   {
      // Takes the first three lines starting with "Score" or "Variable", and parses the text after
      // the last space with the current culture. For example, "Score: 1.0003" gives 1.0003. For
      // two variables this yields score, X1 and X2.
      return Results.Split('\n').Where(l => l.StartsWith("Score") || l.StartsWith("Variable")).Take(3)
         .Select(l => double.Parse(l.Substring(l.LastIndexOf(' ') + 1))).ToArray();
   }

   /// <summary>Answers a file dialog with a path and its Save/Open button.</summary>
   public static Action<Form> FileAnswer(string path, string button)
   {
      return f =>
      {
         // The file name box is the ComboBox of exactly that type whose text is not the filter
         // "HiveMind Data".
         Controls(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text != "HiveMind Data").Text = path;
         Click(f, button);
      };
   }
}

public class HiveMindFormTests
{
   /// <summary>
   /// The status text the window shows when a fitness function fails.
   /// </summary>
   const string FitnessError = "Critical Fitness Function Error.";

   [Fact]
   public void DefaultVariables_FillTheGridAndEnableSolve()
   {
      HiveMindWindow.Run(w =>
      {
         // There are no variables yet, so there is nothing to solve.
         Assert.False(w.SolveEnabled);
         w.Defaults(3, 5);
         DataGridView g = w.Get<DataGridView>("dgDimensions");
         // Three variable rows plus the grid's blank new row make four.
         Assert.Equal(4, g.Rows.Count);
         Assert.Equal(new[] { "X3", "-5", "5" }, new[] { g[0, 2].Value, g[1, 2].Value, g[2, 2].Value });
         Assert.True(w.SolveEnabled);
         // The dimension picker offers one entry per variable.
         Assert.Equal(3, w.Get<ComboBox>("ComboDimension1").Items.Count);
         Assert.Empty(w.Dialogs);
      });
   }

   [Fact]
   public void EditVariables_BadBoundIsRedAndBlocksSolve()
   {
      HiveMindWindow.Run(w =>
      {
         w.Defaults(2, 10);
         DataGridView g = w.Get<DataGridView>("dgDimensions");
         // A lower bound that is not a number.
         w.Edit("dgDimensions", 1, 0, "abc");
         Assert.Equal(Color.Red, g[1, 0].Style.BackColor);
         Assert.Equal("Check Dimensions' Bounderies", w.Status);
         Assert.False(w.SolveEnabled);
         // A lower bound of 20 is above the upper bound of 10, so the upper bound cell turns
         // yellow.
         w.Edit("dgDimensions", 1, 0, "20");
         Assert.Equal(Color.Yellow, g[2, 0].Style.BackColor);
         Assert.False(w.SolveEnabled);
         // -1 is below 10, so the bounds are valid again. Renaming the second variable must also
         // show the new name in the picker.
         w.Edit("dgDimensions", 1, 0, "-1");
         w.Edit("dgDimensions", 0, 1, "Speed");
         Assert.True(w.SolveEnabled);
         Assert.Equal("Speed", w.Get<ComboBox>("ComboDimension2").Items[1]);
         Assert.Empty(w.Dialogs);
      });
   }

   [Theory]
   [InlineData("a", "x", 1, "Check Constants")]
   [InlineData(" ", "2", 0, "Check Constants' Names")]
   public void EditConstants_BadConstantIsRedAndBlocksSolve(string name, string value, int badColumn, string status)
   {
      HiveMindWindow.Run(w =>
      {
         w.Defaults(2, 10);
         // The value is typed before the name, so the row already exists when the name is checked.
         // The theory covers a bad value in column 1 and a blank name in column 0.
         w.Edit("dgConsts", 1, 0, value);
         w.Edit("dgConsts", 0, 0, name);
         Assert.Equal(Color.Red, w.Get<DataGridView>("dgConsts")[badColumn, 0].Style.BackColor);
         Assert.Equal(status, w.Status);
         Assert.False(w.SolveEnabled);
         w.Edit("dgConsts", 0, 0, "a");
         w.Edit("dgConsts", 1, 0, "2.5");
         Assert.True(w.SolveEnabled);
      });
   }

   [Fact]
   public void EditConstraints_BlankRowIsRemoved()
   {
      HiveMindWindow.Run(w =>
      {
         w.Defaults(2, 10);
         w.Edit("dgConstraints", 0, 0, "[D1]+[D2] <= 5");
         w.Edit("dgConstraints", 0, 1, "[D1] >= 0");
         DataGridView g = w.Get<DataGridView>("dgConstraints");
         // Two constraints plus the blank new row.
         Assert.Equal(3, g.Rows.Count);
         // Blanking the first constraint deletes its row, and the second one moves up.
         w.Edit("dgConstraints", 0, 0, "");
         Assert.Equal(2, g.Rows.Count);
         Assert.Equal("[D1] >= 0", g[0, 0].Value);
         Assert.True(w.SolveEnabled);
      });
   }

   [Fact]
   public void FitnessDialog_SetsInternalExternalOrPythonAndCancelKeepsIt()
   {
      HiveMindWindow.Run(w =>
      {
         w.Defaults(2, 10);
         Assert.Equal(HiveMindWindow.External, w.Form.FitnessFunction);
         w.Fitness("Internal", "[D1]*[D2]");
         Assert.Equal("[D1]*[D2]", w.Form.FitnessFunction);
         // For Python, the text box holds the script path, and FitnessFunction takes that path.
         w.Fitness("Python", "/tmp/f.py");
         Assert.Equal("/tmp/f.py", w.Form.FitnessFunction);
         // With a null text, the box is left as the dialog shows it.
         w.Fitness("External", null);
         Assert.Equal(HiveMindWindow.External, w.Form.FitnessFunction);
         // A cancelled dialog leaves the function unchanged. Since Fitness removes its own
         // records, only the cancelled dialog stays in Dialogs.
         w.Answer(f => HiveMindWindow.Click(f, "Cancel"));
         w.Press("btnFitenss");
         w.Pump(300);
         Assert.Equal(HiveMindWindow.External, w.Form.FitnessFunction);
         Assert.Equal(new[] { "Fitness Function|" }, w.Dialogs);
      });
   }

   [Fact]
   public void Solve_FindsTheConstrainedMinimumWithTheConstant()
   {
      HiveMindWindow.Run(w =>
      {
         w.Problem();
         w.Solve();
         double[] r = w.Listed();
         // The true minimum is 1 at (3, 1). The second variable must also respect [D2] >= 1.
         Assert.InRange(r[0], 1, 1.01);
         Assert.InRange(r[1], 2.9, 3.1);
         Assert.InRange(r[2], 1, 1.1);
         Assert.Equal("Solution Found.", w.Status);
         Assert.Equal("[D2] >= 1", w.Form.hmeng.Constraints[0]);
         Assert.Equal("1", w.Get<ToolStripStatusLabel>("lblScoreFunctionValue").Text);
         Assert.StartsWith("0", w.Get<ToolStripStatusLabel>("CrowdingLabel").Text);
         Assert.Empty(w.Dialogs);
      });
   }

   [Fact]
   public void QuickSolve_ReturnsWithTheResult()
   {
      HiveMindWindow.Run(w =>
      {
         w.Problem();
         w.Get<CheckBox>("Is_QuickSolve").Checked = true;
         w.Press("btnSolve");
         // SolutionIsFound is checked straight after Press, so a quick solve has to finish within
         // the click and its 50 ms pump.
         Assert.True(w.Form.hmeng.SolutionIsFound);
         Assert.True(w.Until(() => w.Results.Contains("Score"), 3000));
         Assert.InRange(w.Listed()[0], 1, 1.01);
         Assert.True(w.Get<DataGridView>("dgDimensions").Enabled);
      });
   }

   [Fact]
   public void Python_SolvesAndStopEndsTheRun()
   {
      HiveMindWindow.Run(w =>
      {
         string script = Path.Combine(w.WorkDir, "sq.py");
         // The script reads one line of space-separated values per candidate and prints the sum of
         // (v - 1)^2. For example, "3 1" prints 4.0. Its minimum is 0 at (1, 1).
         File.WriteAllText(script, "import sys\nfor line in sys.stdin:\n    print(sum((float(v) - 1) ** 2 for v in line.split()))\n");
         w.Defaults(2, 10);
         w.Fitness("Python", script);
         // 1000 generations with a stall of 1000, so only Stop can end the run.
         w.Value("SelectGenerations", 1000);
         w.Value("SelectStall", 1000);
         w.Press("btnSolve");
         Assert.True(w.Until(() => w.Form.hmeng.currentgen >= 6, 20000));
         w.Press("btnStopNow");
         Assert.True(w.Until(() => w.Results.Contains("Score"), 5000));
         w.Pump(1100);
         Assert.Equal("Stopped.", w.Status);
         // The run stopped after generation 6 and well short of the 1000 generations set.
         Assert.InRange(w.Form.hmeng.currentgen, 6, 900);
         Assert.True(w.Get<DataGridView>("dgDimensions").Enabled);
         Assert.InRange(w.Listed()[0], 0, 2);
      });
   }

   /// <summary>
   /// The cases are a script that exits with code 3, a script that prints a non-number, and an
   /// internal formula ending in an operator.
   /// </summary>
   [Theory]
   [InlineData("Python", "import sys\nsys.exit(3)\n")]
   [InlineData("Python", "import sys\nfor line in sys.stdin:\n    print('many')\n")]
   [InlineData("Internal", "Pow([D1],2)+")]
   public void FailingFitnessFunction_ShowsTheErrorAndNoSolution(string kind, string text)
   {
      HiveMindWindow.Run(w =>
      {
         string script = Path.Combine(w.WorkDir, "bad.py");
         File.WriteAllText(script, text);
         w.Problem();
         // A good run comes first, so the results already hold a Score line before the failing
         // run.
         w.Solve();
         // Python gets the path of the bad script; Internal gets the bad formula itself.
         w.Fitness(kind, kind == "Python" ? script : text);
         w.Press("btnSolve");
         Assert.True(w.Until(() => w.Status == FitnessError && w.Get<DataGridView>("dgDimensions").Enabled, 10000), w.Status);
         w.Pump(1100);
         // The failing run leaves no Score line in the results.
         Assert.DoesNotContain("Score", w.Results);
         // The failure is reported only through the status box: no dialog other than fitness
         // dialogs is recorded.
         Assert.Empty(w.Dialogs.Where(d => !d.StartsWith("Fitness Function")));
      });
   }

   [Fact]
   public void External_SolvesAndFineTuneIsRefused()
   {
      HiveMindWindow.Run(w =>
      {
         // Without a call to Fitness, the external example function from Defaults stays in force.
         w.Defaults(2, 40);
         w.Value("SelectGenerations", 60);
         w.Solve();
         Assert.Equal(1, w.Form.hmeng.Internal);
         Assert.Equal("Solution Found.", w.Status);
         w.Press("btnFineTune");
         w.Pump(300);
         // Fine-tune is refused through a message box with an empty title, and it is the only
         // dialog shown.
         Assert.Equal(new[] { "|Cannot perform finetune to a time-variant function" }, w.Dialogs);
         Assert.Null(w.Form.hmeng.FineTuneSolution);
      });
   }

   [Fact]
   public void FineTune_ListsASolutionNoWorse()
   {
      HiveMindWindow.Run(w =>
      {
         // Only 30 generations are run, so fine-tuning has room to improve.
         w.Problem(30);
         w.Solve();
         double pso = w.Listed()[0];
         w.Press("btnSteepestDescent");
         Assert.True(w.Until(() => w.Results.Contains("Steepest Descent Solution"), 15000));
         Assert.Equal("FineTune Ended", w.Get<ToolStripStatusLabel>("GenerationLabel").Text);
         // The fine-tuned score lies between the true minimum 1 and the score the particle run
         // found.
         Assert.InRange(w.Form.hmeng.FineTuneSolution.SolutionScore, 1, pso);
         Assert.Empty(w.Dialogs);
      });
   }

   static int Count(Image image, Func<Color, bool> match)
   {
      // Every second pixel on both axes is sampled, so n counts about a quarter of the matching
      // pixels. It serves as a presence test.
      Bitmap b = new Bitmap(image);
      int n = 0;
      for (int x = 0; x < b.Width; x += 2)
         for (int y = 0; y < b.Height; y += 2)
            if (match(b.GetPixel(x, y))) n++;
      return n;
   }

   /// <summary>
   /// An exact comparison: the sizes must match and so must every pixel.
   /// </summary>
   static bool Same(Image a, Image b)
   {
      Bitmap x = new Bitmap(a), y = new Bitmap(b);
      if (x.Size != y.Size) return false;
      for (int i = 0; i < x.Width; i++)
         for (int j = 0; j < x.Height; j++)
            if (x.GetPixel(i, j) != y.GetPixel(i, j)) return false;
      return true;
   }

   [Fact]
   public void Plots_MotionSurfaceAndConvergenceShowTheRun()
   {
      HiveMindWindow.Run(w =>
      {
         // 40 generations give 21 log entries, fewer than the 30 particles
         w.Problem(40);
         w.Value("SelectParticles", 30);
         // A stall limit of 100 is longer than the 40 generations, so all of them run and are
         // logged.
         w.Value("SelectStall", 100);
         w.Solve();
         PictureBox viewer = w.Get<WinChartViewer>("viewer");
         int[] particleColours = { 0x33ff33, 0xffff33, 0xff3333 };
         // ToArgb is masked to its RGB part before comparing with the three particle colours.
         Assert.True(Count(viewer.Image, c => particleColours.Contains(c.ToArgb() & 0xffffff)) > 0);
         // The chart's image map carries "Particle" entries for the plotted points.
         Assert.Contains("Particle", ((WinChartViewer)viewer).ImageMap);

         w.Get<RadioButton>("SurfaceView").Checked = true;
         w.Pump(1200);
         // every logged particle position after the start goes to the surface, at stride = number of particles, and nothing else
         HiveMindLogger log = w.Form.Logger;
         // Log entry 0 is left out, so m = (CurrentLog - 1) * n. With 21 entries and 30 particles,
         // that is 20 * 30 = 600 points.
         int n = w.Form.hmeng.Number_of_Particles, m = (log.CurrentLog - 1) * n;
         double[] x = new double[m], y = new double[m], z = new double[m];
         for (int gen = 1; gen < log.CurrentLog; gen++)
            for (int p = 0; p < n; p++)
            {
               x[(gen - 1) * n + p] = log.Locations[0, p, gen];
               y[(gen - 1) * n + p] = log.Locations[1, p, gen];
               z[(gen - 1) * n + p] = log.ParticleScores[p, gen];
            }
         GroupBox box = w.Get<GroupBox>("GraphBox");
         // The surface is rebuilt here with the same size, plot region, interpolation, colour axis
         // and titles. The pixel check passes only if the window draws the same chart.
         SurfaceChart expected = new SurfaceChart(box.Width - 30, box.Height - 30);
         expected.setPlotRegion(box.Width / 2, box.Height / 2, (box.Width - 100) / 2, (box.Width - 100) / 2, (int)(0.5 * box.Height));
         expected.setData(x, y, z);
         expected.setInterpolation(80, 80);
         expected.setColorAxis(50, 150, 4, 200, 6);
         expected.xAxis().setTitle("Dimension 1: X1", "Arial Bold", 10);
         expected.yAxis().setTitle("Dimension 2: X2", "Arial Bold", 10);
         expected.zAxis().setTitle("Fitness Value", "Arial Bold", 10);
         Assert.True(Same(expected.makeImage(), viewer.Image));

         w.Get<RadioButton>("ConvergenceView").Checked = true;
         w.Pump(1200);
         // The convergence view turns off the dimension picker.
         Assert.False(w.Get<ComboBox>("ComboDimension1").Enabled);
         // More than 20 sampled pixels must have the convergence line colour 0xcc2222.
         Assert.True(Count(viewer.Image, c => c.ToArgb() == Color.FromArgb(0xcc, 0x22, 0x22).ToArgb()) > 20);
         Assert.Empty(w.Dialogs);
      });
   }

   [Fact]
   public void StoreAndRestore_BringBackTheFirstRun()
   {
      HiveMindWindow.Run(w =>
      {
         w.Problem(40);
         w.Solve();
         double first = w.Listed()[0];
         // The first run is stored before its settings are changed.
         w.Press("btnStoreCurrentSolution");
         // a longer second run with a = -2
         w.Edit("dgConsts", 1, 0, "-2");
         w.Value("SelectGenerations", 200);
         w.Value("SelectStall", 300);
         w.Solve();
         // Stores the second run as well, making two entries.
         w.Press("btnStoreSolutionAction");
         ListBox stored = w.Get<ListBox>("SolutionBox");
         Assert.Equal(2, stored.Items.Count);
         stored.SelectedIndex = 0;
         w.Press("btnRestoreCurrentSolution");
         w.Pump(1200);
         // Restoring brings back the constant 3 (now held as a double), 40 generations, the same
         // score and a generation label ending in "/40".
         Assert.Equal(3.0, w.Get<DataGridView>("dgConsts")[1, 0].Value);
         Assert.Equal(40, w.Get<NumericUpDown>("SelectGenerations").Value);
         Assert.Equal(first, w.Listed()[0]);
         Assert.EndsWith("/40", w.Get<ToolStripStatusLabel>("GenerationLabel").Text);
         // the memory holds ten solutions, and no more
         for (int i = 0; i < 9; i++)
            w.Press("btnStoreCurrentSolution");
         // Nine more stores would make eleven, but the list stays at LOGMAXIMUM.
         Assert.Equal(HiveMindForm.LOGMAXIMUM, stored.Items.Count);
         Assert.Empty(w.Dialogs);
      });
   }

   [Fact]
   public void SaveAndLoad_RoundTripAndFineTuneTheLoadedRun()
   {
      HiveMindWindow.Run(w =>
      {
         string file = Path.Combine(w.WorkDir, "run.HMD");
         w.Problem(40);
         w.Edit("dgDimensions", 0, 1, "Speed");
         w.Solve();
         string listed = w.Results;
         // The save dialog is answered with this path and its Save button.
         w.Answer(HiveMindWindow.FileAnswer(file, "Save"));
         w.Press("SaveSolutionToFile");
         Assert.True(File.Exists(file));
         // loaded into a newly made window, which knows none of the names
         w.Form.Dispose();
         // The new form replaces the old one in w.Form, so Run's cleanup disposes this one.
         w.Form = new HiveMindForm();
         w.Form.Show();
         w.Answer(HiveMindWindow.FileAnswer(file, "Open"));
         w.Press("btnLoadSolutionFromFile");
         DataGridView g = w.Get<DataGridView>("dgDimensions");
         // After loading, the bounds are doubles, whereas Defaults writes them as strings.
         Assert.Equal(new object[] { "Speed", -10.0, 10.0 }, new[] { g[0, 1].Value, g[1, 1].Value, g[2, 1].Value });
         Assert.Equal("a", w.Get<DataGridView>("dgConsts")[0, 0].Value);
         Assert.Equal("[D2] >= 1", w.Get<DataGridView>("dgConstraints")[0, 0].Value);
         Assert.Equal("Pow([D1]-[a],2)+Pow([D2],2)", w.Form.FitnessFunction);
         Assert.Equal(listed, w.Results);
         Assert.Contains("Speed: ", listed);
         Assert.True(w.SolveEnabled);

         // Fine-tune also works on a run that was only loaded from the file.
         w.Press("btnFineTune");
         Assert.True(w.Until(() => w.Results.Contains("Steepest Descent Solution"), 15000));
         Assert.Equal("FineTune Ended", w.Get<ToolStripStatusLabel>("GenerationLabel").Text);
         // a cancelled Load leaves the window as it is
         w.Press("btnLoadSolutionFromFile");
         Assert.Equal(3, g.Rows.Count);
         Assert.Equal(new[] { "Save Configuration and Results to File|", "Load Configuration and Results from File|",
            "Load Configuration and Results from File|" }, w.Dialogs);
      });
   }

   [Fact]
   public void NewSolution_ClearsTheWindowAndDropsTheEngine()
   {
      HiveMindWindow.Run(w =>
      {
         w.Problem(30);
         w.Value("SelectParticles", 10);
         w.Solve();
         // New solution drops the engine, empties all three grids down to their new rows, clears
         // the results, resets the particle count from 10 back to 30, stops the monitor and
         // disables Solve.
         w.Get<ToolStripMenuItem>("newSolutionToolStripMenuItem").PerformClick();
         Assert.Null(w.Form.hmeng);
         Assert.Equal(1, w.Get<DataGridView>("dgDimensions").Rows.Count);
         Assert.Equal(1, w.Get<DataGridView>("dgConsts").Rows.Count);
         Assert.Equal(1, w.Get<DataGridView>("dgConstraints").Rows.Count);
         Assert.Equal("", w.Results);
         Assert.Equal(30, w.Get<NumericUpDown>("SelectParticles").Value);
         Assert.False(w.Get<System.Windows.Forms.Timer>("SolveMonitor").Enabled);
         Assert.False(w.SolveEnabled);
         // an empty grid left blank is not a problem to solve
         w.Edit("dgDimensions", 0, 0, "");
         Assert.False(w.SolveEnabled);
         // One variable with range ±5 is enough to enable Solve again.
         w.Defaults(1, 5);
         Assert.True(w.SolveEnabled);
      });
   }

   /// <summary>Answers the folder dialog with a directory (Mono's dialog form keeps its owner dialog).</summary>
   static Action<Form> ChooseFolder(string dir)
   {
      return f =>
      {
         // The dialog form's private owner field is the FolderBrowserDialog. Its SelectedPath is
         // set before OK, so the dialog hands back that directory.
         FolderBrowserDialog owner = (FolderBrowserDialog)f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
         owner.SelectedPath = dir;
         HiveMindWindow.Click(f, "OK");
      };
   }

   [Fact]
   public void WorkingDirectory_IsAskedForAtStartAndSetFromTheMenu()
   {
      string before = HiveMindEngine.getWorkingDirectory();
      // Emptied before Run, and kept empty with setWorkDir false, so the form asks for a directory
      // as it starts.
      HiveMindEngine.setWorkingDirectory("");
      string chosen = Path.Combine(Path.GetTempPath(), "hmtest-wd-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(chosen);
      HiveMindWindow.Run(w =>
      {
         // at start (working directory unset) the message was answered and the folder dialog cancelled
         Assert.Equal(2, w.Dialogs.Count);
         Assert.StartsWith("|First, you must set your Working Directory", w.Dialogs[0]);
         // The folder dialog was cancelled by the default answer, so no directory was set.
         Assert.Equal("", HiveMindEngine.getWorkingDirectory());
         w.Answer(ChooseFolder(chosen));
         // The click blocks in the folder dialog until the queued answer picks the directory.
         w.Get<ToolStripMenuItem>("setWorkingDirectoryToolStripMenuItem").PerformClick();
         Assert.Equal(chosen, HiveMindEngine.getWorkingDirectory());
         // a folder that does not exist is not taken
         w.Answer(ChooseFolder(Path.Combine(chosen, "missing")));
         w.Get<ToolStripMenuItem>("setWorkingDirectoryToolStripMenuItem").PerformClick();
         Assert.Equal(chosen, HiveMindEngine.getWorkingDirectory());
      }, setWorkDir: false);
      // An unset directory before the test is restored as "".
      HiveMindEngine.setWorkingDirectory(before ?? "");
      Directory.Delete(chosen, true);
   }

   [Fact]
   public void GenRegistrationFile_WritesTheMachineCodeFileOrSaysWhyNot()
   {
      HiveMindWindow.Run(w =>
      {
         w.Get<ToolStripMenuItem>("genMachineCodeFileToolStripMenuItem").PerformClick();
         w.Pump(200);
         // The registration form is not modal, so the watcher leaves it open and it is found by
         // its title.
         Form reg = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Gen. Registration File");
         string code = HiveMindWindow.Controls(reg).OfType<System.Windows.Forms.TextBox>().Single().Text;
         HiveMindWindow.Click(reg, "Write Machine Code File");
         // The working directory started empty, so exactly one file is there now, and it holds the
         // code shown in the text box.
         string file = Directory.GetFiles(w.WorkDir).Single();
         Assert.Contains(code, File.ReadAllText(file));
         Assert.Contains(HiveMindWindow.Controls(reg).OfType<Label>(), l => l.Text.Contains(file));
         // With the directory cleared, the second write reports this on a label instead.
         HiveMindEngine.setWorkingDirectory("");
         HiveMindWindow.Click(reg, "Write Machine Code File");
         Assert.Contains(HiveMindWindow.Controls(reg).OfType<Label>(), l => l.Text.Contains("No working directory"));
      });
   }

   [Fact]
   public void RegistrationByTemporarySerial_IsRefused()
   {
      HiveMindWindow.Run(w =>
      {
         w.Get<ToolStripMenuItem>("registrationForNorraTroUsersToolStripMenuItem").PerformClick();
         w.Pump(200);
         Form reg = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Registration by temporary serial");
         HiveMindWindow.Controls(reg).OfType<System.Windows.Forms.TextBox>().Single().Text = "ABCD-1234-EFGH-5678";
         HiveMindWindow.Click(reg, "Register");
         Assert.Contains(HiveMindWindow.Controls(reg).OfType<Label>(), l => l.Text == "The serial was refused.");
         // A refused serial writes nothing into the working directory.
         Assert.Empty(Directory.GetFiles(w.WorkDir));
      });
   }

   [Fact]
   public void Help_WithoutABrowserLeavesTheWindowAsItIs()
   {
      // Mono cannot hand the manual's URL to a browser here: Process.Start throws Win32Exception,
      // which the window passes over silently (no network is reached)
      HiveMindWindow.Run(w =>
      {
         w.Press("btnHelp");
         w.Pump(300);
         Assert.Empty(w.Dialogs);
         Assert.True(w.Form.Visible);
      });
   }

   [Fact]
   public void Exit_AsksForConfirmation()
   {
      HiveMindWindow.Run(w =>
      {
         w.Problem(30);
         w.Solve();
         HiveMindEngine engine = w.Form.hmeng;
         // Closing raises the confirmation dialog, which the default answer refuses (No), so the
         // window stays.
         w.Form.Close();
         w.Pump(300);
         Assert.True(w.Form.Visible);
         w.Get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
         Assert.True(w.Form.Visible);
         // After a refused exit the engine is not flagged to stop.
         Assert.False(engine.StopMe);
         // Only this third confirmation is answered Yes, so the engine is flagged and the window
         // hides.
         w.Answer(f => HiveMindWindow.Click(f, "Yes"));
         w.Get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
         w.Pump(300);
         Assert.True(engine.StopMe);
         Assert.False(w.Form.Visible);
         Assert.Equal(new[] { "Are you sure?|Confirm Exit", "Are you sure?|Confirm Exit", "Are you sure?|Confirm Exit" }, w.Dialogs);
      });
   }
}
