/*
 * Checks the HiveMind engine in two ways. One way drives the example program's Program class
 * through reflection and reads its private engine back out to assert on the result. The other
 * builds engines directly with Internal and runs them synchronously or asynchronously.
 * Asynchronous runs are awaited either through the program's static waitflag, which an event
 * handler clears, or through the engine's Solution_Found_Event. Several tests attach a
 * HiveMindLogger before solving and check its logged locations and scores, and every fine-tune
 * call comes after a solve whose score it is compared against.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using HiveMind;
using Xunit;

namespace HiveMindTests
{
    /// <summary>
    /// The example program's runs, made through its own Program class, and the engine's rules.
    /// </summary>
    public class HiveMindEngineTests
    {
        /// <summary>
        /// Default bounds of ±10 in each of three dimensions; engines with fewer dimensions are
        /// expected to use only the leading entries.
        /// </summary>
        static readonly double[] Min = { -10, -10, -10 };
        static readonly double[] Max = { 10, 10, 10 };
        const string Error = "Critical Fitness Function Error.";

        /// <summary>
        /// Resolved by assembly-qualified name with throwOnError true, so if the example assembly
        /// or class cannot be found, the static initialiser throws and every test in the class
        /// fails instead of getting a null type.
        /// </summary>
        static readonly Type ProgramType = Type.GetType("HiveMindExampleProject.Program, HiveMindExampleProject", true);

        static object NewProgram()
        {
            // The true argument lets Activator use a non-public parameterless constructor.
            return Activator.CreateInstance(ProgramType, true);
        }

        static HiveMindEngine EngineOf(object program)
        {
            // Reads the private instance field hmeng; if the field is renamed, GetField returns
            // null and the test ends in a NullReferenceException rather than an assertion.
            return (HiveMindEngine)ProgramType.GetField("hmeng", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(program);
        }

        static void Call(object program, string method, bool sync)
        {
            // GetMethod by name finds only public methods, and each one called here takes a single
            // bool: true runs in the calling thread, false starts the job in another one.
            ProgramType.GetMethod(method).Invoke(program, new object[] { sync });
        }

        /// <summary>
        /// Starts an asynchronous job as Main does: raise waitflag, call, wait for a handler to clear it.
        /// </summary>
        static void CallAndWait(object program, string method)
        {
            // waitflag is a public static field, which is why it is read and written with a null
            // target.
            FieldInfo waitflag = ProgramType.GetField("waitflag");
            waitflag.SetValue(null, true);
            Call(program, method, false);
            // Polls every 20 ms for at most 30 seconds, so a handler that never fires costs half a
            // minute and then fails the assertion below.
            DateTime end = DateTime.Now.AddSeconds(30);
            while ((bool)waitflag.GetValue(null) && DateTime.Now < end)
            {
                Thread.Sleep(20);
            }
            Assert.False((bool)waitflag.GetValue(null), "the event never cleared waitflag");
        }

        /// <summary>
        /// Near the origin means a score below 0.01 and both of the first two variables within
        /// ±0.1.
        /// </summary>
        static void AssertNearOrigin(Solution s)
        {
            Assert.True(s.SolutionScore < 0.01, "score " + s.SolutionScore);
            Assert.InRange(s.SolutionVariables[0], -0.1, 0.1);
            Assert.InRange(s.SolutionVariables[1], -0.1, 0.1);
        }

        /// <summary>
        /// Builds an engine for an internal formula; the defaults give 20 randomly placed particles
        /// in 2 dimensions within ±10, minimising.
        /// </summary>
        static HiveMindEngine Internal(string formula, int particles = 20, int dimensions = 2,
            HiveMindDefenitions.DistributionType distribution = HiveMindDefenitions.DistributionType.Random, bool maximize = false,
            string[] constraints = null, double[] min = null, double[] max = null)
        {
            // A null constraints argument becomes an empty array, so Concat below always has a
            // source.
            constraints = constraints ?? new string[0];
            // The constraint count goes in separately from an array padded with ten nulls; for
            // example, two constraints give a count of 2 and an array of 12.
            HiveMindEngine engine = new HiveMindEngine(particles, distribution, dimensions, min ?? Min, max ?? Max, maximize, 2, 2, 2,
                constraints.Length, constraints.Concat(new string[10]).ToArray());
            engine.SetFitnessFunction(formula);
            return engine;
        }

        [Fact]
        public void ExampleSolvesWithTheExternalFunctionInThisThread()
        {
            object program = NewProgram();
            Call(program, "SolveExternal", true);
            HiveMindEngine engine = EngineOf(program);
            // SolveExternal with true runs in this thread, so the engine's result is already there
            // when the call returns.
            Assert.True(engine.SolutionIsFound);
            AssertNearOrigin(engine.SolutionFound);
        }

        [Fact]
        public void ExampleFineTunesInThisThreadBelowThePsoScore()
        {
            object program = NewProgram();
            Call(program, "SolveExternal", true);
            Call(program, "Perform_FineTune", true);
            HiveMindEngine engine = EngineOf(program);
            AssertNearOrigin(engine.FineTuneSolution);
            // Fine-tuning must beat the swarm's score strictly, not just tie it.
            Assert.True(engine.FineTuneSolution.SolutionScore < engine.SolutionFound.SolutionScore);
        }

        [Fact]
        public void ExampleSolvesInAnotherThreadAndTheEventReportsIt()
        {
            object program = NewProgram();
            CallAndWait(program, "SolveExternal");
            AssertNearOrigin(EngineOf(program).SolutionFound);
        }

        [Fact]
        public void ExampleFineTunesInAnotherThreadAndTheEventReportsIt()
        {
            object program = NewProgram();
            CallAndWait(program, "SolveExternal");
            // The second wait starts only after the solve has cleared waitflag, so the fine-tune
            // always works on a finished solution.
            CallAndWait(program, "Perform_FineTune");
            HiveMindEngine engine = EngineOf(program);
            Assert.True(engine.FineTuneSolution.SolutionScore < engine.SolutionFound.SolutionScore);
        }

        [Fact]
        public void ExampleSolvesAndFineTunesItsInternalFormula()
        {
            object program = NewProgram();
            Call(program, "SolveInternal", true);
            Call(program, "Perform_FineTune", true);
            HiveMindEngine engine = EngineOf(program);
            AssertNearOrigin(engine.SolutionFound);
            Assert.True(engine.FineTuneSolution.SolutionScore < engine.SolutionFound.SolutionScore);
        }

        [Fact]
        public void StallEndsTheRun()
        {
            // The constant formula "1" can never improve, so only the stall count can end the run.
            HiveMindEngine engine = Internal("1");
            engine.SolveSync(1000, 5, 0, 30);
            // The run is expected to stop after 5 generations, the second argument to SolveSync,
            // well short of the 1000 in the first.
            Assert.Equal(5, engine.currentgen);
            Assert.Equal(5, engine.currentstall);
            Assert.Equal("Solution Found.", engine.CurrentStatus);
        }

        [Fact]
        public void MaximiseFindsTheLargestValueInsideTheBounds()
        {
            double[] min = { 1, -3 }, max = { 2, -1 };
            // On D1 in [1,2] and D2 in [-3,-1], D1-D2² is largest at D1=2, D2=-1, giving 2-1=1.
            HiveMindEngine engine = Internal("[D1]-[D2]*[D2]", maximize: true, min: min, max: max);
            HiveMindLogger logger = new HiveMindLogger(engine);
            engine.Log(logger);
            engine.SolveSync(60, 60, 0, 30);
            Assert.Equal(1.0, engine.SolutionScore, 2);
            // Every logged position of every particle must stay inside its dimension's bounds, so
            // no step may carry a particle past a limit.
            for (int e = 0; e < logger.CurrentLog; e++)
            {
                for (int p = 0; p < engine.Number_of_Particles; p++)
                {
                    for (int d = 0; d < 2; d++)
                    {
                        Assert.InRange(logger.Locations[d, p, e], min[d], max[d]);
                    }
                }
            }
        }

        /// <summary>
        /// The cases are plain text, a comparison, a reference to [D3] in a two-dimensional engine,
        /// and an empty formula.
        /// </summary>
        [Theory]
        [InlineData("This is an example for a use of an external fitness function.")]
        [InlineData("[D1] > 0")]
        [InlineData("[D1]*[D3]")]
        [InlineData("")]
        public void BadFormulaGivesTheErrorStatusAndStillFiresTheEvent(string formula)
        {
            HiveMindEngine engine = Internal(formula);
            ManualResetEventSlim fired = new ManualResetEventSlim();
            Solution found = null;
            engine.Solution_Found_Event += s => { found = s; fired.Set(); };
            // Solve runs asynchronously, so the test waits up to 10 seconds for the event; the
            // handler must still receive a solution with both variables.
            engine.Solve(100, 100, 0);
            Assert.True(fired.Wait(10000));
            Assert.Equal(Error, engine.CurrentStatus);
            Assert.Equal(2, found.NumberofVariables);
        }

        [Fact]
        public void StopNowEndsTheRunAndFiresTheEventFirst()
        {
            HiveMindEngine engine = Internal("[D1]*[D1]+[D2]*[D2]");
            bool fired = false;
            // The handler records only that it got a non-null solution; the assert after StopNow
            // needs it to have run before StopNow returned.
            engine.Solution_Found_Event += s => fired = s != null;
            engine.Solve(1000, 1000, 20);
            Thread.Sleep(300);
            engine.StopNow();
            Assert.True(fired);
            // A generation count between 1 and 999 shows the run started but ended before its
            // limit of 1000.
            Assert.InRange(engine.currentgen, 1, 999);
            Assert.Equal("Stopped.", engine.CurrentStatus);
        }

        [Theory]
        [InlineData(HiveMindDefenitions.ConnectionType.Closest)]
        [InlineData(HiveMindDefenitions.ConnectionType.Groups)]
        [InlineData(HiveMindDefenitions.ConnectionType.Ferris)]
        [InlineData(HiveMindDefenitions.ConnectionType.Ferris_Center)]
        [InlineData(HiveMindDefenitions.ConnectionType.RandomConnected)]
        public void EveryConnectionAndDistributionImprovesTheScore(HiveMindDefenitions.ConnectionType connection)
        {
            // Every distribution is tried for each connection, so the theory covers all pairs.
            foreach (HiveMindDefenitions.DistributionType distribution in Enum.GetValues(typeof(HiveMindDefenitions.DistributionType)))
            {
                // The minimum is 0 at (1.234, -2.345, 0.5), inside the ±10 bounds.
                HiveMindEngine engine = Internal("Pow([D1]-1.234,2)+Pow([D2]+2.345,2)+Pow([D3]-0.5,2)", 20, 3, distribution);
                engine.DoConnections(connection);
                HiveMindLogger logger = new HiveMindLogger(engine);
                engine.Log(logger);
                engine.SolveSync(100, 100, 0, 30);
                // The final score must fall below one hundredth of the first logged best score and
                // also below 0.01.
                Assert.True(engine.SolutionScore < logger.BestScores[0] / 100 && engine.SolutionScore < 0.01,
                    distribution + ": " + logger.BestScores[0] + " -> " + engine.SolutionScore);
            }
        }

        [Fact]
        public void ConstraintsAreRespectedAndTooDenseOnesAreReported()
        {
            // With a = 2, D1+D2 is smallest on the edge D1+D2 = 1 with D1 ≥ 2, where the score is
            // 1.
            HiveMindEngine engine = Internal("[D1]+[D2]", constraints: new[] { "[D1] >= [a]", "[D1]+[D2] >= 1" });
            // Only the first of the three values is counted as a constant.
            engine.SetConstants(1, new double[] { 2, 0, 0 });
            engine.SetCNames(new[] { "a" });
            engine.SolveSync(150, 150, 0, 30);
            double[] x = engine.SolutionFound.SolutionVariables;
            Assert.True(x[0] >= 2 && x[0] + x[1] >= 1, x[0] + ", " + x[1]);
            Assert.Equal(1.0, engine.SolutionScore, 2);

            // With bounds of ±10, D1 > 100 can never hold, and the engine is expected to report
            // this as soon as it is built, before any solve.
            Assert.True(Internal("[D1]", constraints: new[] { "[D1] > 100" }).ConstraintsTooDense);
            // Raising a to 100 makes D1 ≥ [a] unreachable inside ±10; the engine is expected to
            // report this only when the next solve runs.
            engine.SetConstants(1, new double[] { 100 });
            engine.SolveSync(10, 10, 0, 30);
            Assert.True(engine.ConstraintsTooDense);
            Assert.Equal("Constraints Too Dense.", engine.CurrentStatus);
        }

        [Fact]
        public void ConstantsAreResolvedByNameWhenTheRunStarts()
        {
            // The name "b b" checks that a constant name containing a space is still matched
            // inside brackets.
            HiveMindEngine engine = Internal("Pow([D1]-[a],2)+Pow([D2]-[b b],2)");
            double[] values = { 3, -2 };
            engine.SetConstants(2, values);
            engine.SetCNames(new[] { "a", "b b" });
            // The array is changed after SetConstants, and the asserts still expect D1 near 3, so
            // the engine must hold its own copy of the values.
            values[0] = 0;
            engine.SolveSync(100, 100, 0, 30);
            Assert.Equal(3, engine.SolutionFound.SolutionVariables[0], 1);
            Assert.Equal(-2, engine.SolutionFound.SolutionVariables[1], 1);
        }

        [Theory]
        [InlineData("import sys\nfor line in sys.stdin:\n    x = [float(v) for v in line.split()]\n    print(sum(v * v for v in x))\n", null)]
        [InlineData("import sys\nsys.exit(1)\n", Error)]
        [InlineData("import sys\nfor line in sys.stdin:\n    print('none')\n", Error)]
        public void PythonFitnessRunsTheScript(string script, string status)
        {
            // A GUID in "N" format, 32 hex digits with no dashes, gives each run its own script
            // file; the finally block removes it.
            string path = Path.Combine(Path.GetTempPath(), "hivemind_fitness_" + Guid.NewGuid().ToString("N") + ".py");
            File.WriteAllText(path, script);
            try
            {
                // The formula is never used once SetExternal(2) is set; the script's output
                // becomes the score instead.
                HiveMindEngine engine = Internal("unused");
                engine.SetExternal(2);
                engine.SetPythonFileName(path);
                engine.SolveSync(10, 10, 0, 60);
                // A null status marks the working script, which reads space-separated values from
                // each stdin line and prints their sum of squares.
                if (status == null)
                {
                    double[] x = engine.SolutionFound.SolutionVariables;
                    // The score must equal x0² + x1² of the solution to 9 places, so the printed
                    // value is taken as the score exactly.
                    Assert.Equal(x[0] * x[0] + x[1] * x[1], engine.SolutionScore, 9);
                    engine.DoSteepestDescentSync(0.01, 3, 30);
                    Assert.True(engine.FineTuneSolution.SolutionScore < engine.SolutionScore);
                }
                else
                {
                    // A script that exits with code 1 and one that prints "none" must both end in
                    // the error status.
                    Assert.Equal(status, engine.CurrentStatus);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SaveAndLoadKeepTheEngineAndTheLoadedOneSolvesAgain()
        {
            HiveMindEngine engine = Internal("Pow([D1]-[k],2)+[D2]*[D2]", 12, 2, HiveMindDefenitions.DistributionType.Regular, false,
                new[] { "[D2] >= -5" });
            engine.DoConnections(HiveMindDefenitions.ConnectionType.Groups);
            engine.SetSpeedLimit(1.5);
            engine.SetSpeedIncreaseFactor(0.01);
            engine.SetNames(new[] { "x", "y" });
            engine.SetConstants(1, new double[] { 4 });
            engine.SetCNames(new[] { "k" });
            engine.SolveSync(40, 40, 0, 30);
            engine.DoSteepestDescentSync(0.1, 20, 5);
            // GetTempFileName creates an empty file, which Save then writes over; the finally
            // block deletes it.
            string path = Path.GetTempFileName();
            try
            {
                engine.Save_HiveMind_to_File(path);
                HiveMindEngine loaded = new HiveMindEngine(path);
                Assert.Equal(new[] { "x", "y" }, loaded.DimensionNames);
                Assert.Equal(new[] { "k" }, loaded.ConstantNames);
                Assert.Equal(new[] { 4.0 }, loaded.Constants);
                Assert.Equal(new[] { "[D2] >= -5" }, loaded.Constraints);
                Assert.Equal(engine.LimitsMin, loaded.LimitsMin);
                Assert.Equal(engine.LimitsMax, loaded.LimitsMax);
                Assert.Equal(12, loaded.Number_of_Particles);
                // The expected mass of 2.0 matches one of the three 2s that Internal passes to the
                // constructor.
                Assert.Equal(2.0, loaded.Particles[0].Mass);
                Assert.Equal(1.5, loaded.SpeedLimit);
                Assert.Equal(0.01, loaded.SpeedLimitIncreaseFactor);
                Assert.Equal(40, loaded.Generations);
                Assert.Equal(HiveMindDefenitions.ConnectionType.Groups, loaded.Connection);
                Assert.Equal(HiveMindDefenitions.DistributionType.Regular, loaded.Distribution);
                Assert.Equal(engine.FitnessFunctionString, loaded.FitnessFunctionString);
                // The loaded engine must keep the swarm and fine-tune results, not only its
                // settings.
                Assert.Equal(engine.SolutionFound.SolutionVariables, loaded.SolutionFound.SolutionVariables);
                Assert.Equal(engine.FineTuneSolution.SolutionScore, loaded.FineTuneSolution.SolutionScore);

                HiveMindLogger logger = new HiveMindLogger(loaded);
                loaded.Log(logger);
                // Solving again after loading must still converge, with D1 fine-tuned to about k =
                // 4.
                loaded.SolveSync(40, 40, 0, 30);
                loaded.DoSteepestDescentSync(0.1, 20, 5);
                Assert.Equal(4, loaded.FineTuneSolution.SolutionVariables[0], 1);
                // The logger must hold the very fine-tune Solution object the engine reports, not
                // a copy.
                Assert.Same(loaded.FineTuneSolution, logger.FineTune);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void LoggerHoldsTheStartAndAnEntryEveryTwoGenerations()
        {
            HiveMindEngine engine = Internal("[D1]*[D1]+[D2]*[D2]", 10, 2, HiveMindDefenitions.DistributionType.Uniform);
            HiveMindLogger logger = new HiveMindLogger(engine);
            engine.Log(logger);
            // A stall limit of 100 is above the 10 generations, so the run goes its full length.
            engine.SolveSync(10, 100, 0, 30);
            // One entry at the start plus one every two generations: 1 + 10/2 = 6.
            Assert.Equal(6, logger.CurrentLog);
            Assert.Equal(10, logger.generationsmax);
            Assert.Same(engine.SolutionFound, logger.PSO);
            // The last entry, index 5, must hold the final score, and the loop below requires the
            // best scores never to rise.
            Assert.Equal(engine.SolutionScore, logger.BestScores[5]);
            for (int e = 1; e < logger.CurrentLog; e++)
            {
                Assert.True(logger.BestScores[e] <= logger.BestScores[e - 1]);
            }
            // Entry 0 is the uniform start: one particle in each tenth of each dimension.
            for (int d = 0; d < 2; d++)
            {
                // The bounds span 20, so each tenth is 2 wide; (x+10)/2 truncated gives 0 to 9.
                // For example, x = -3.5 gives 3.25, which is stratum 3.
                int[] strata = Enumerable.Range(0, 10).Select(p => (int)((logger.Locations[d, p, 0] + 10) / 2)).OrderBy(s => s).ToArray();
                Assert.Equal(Enumerable.Range(0, 10), strata);
            }
            // Particle 0's first logged score must equal its logged start position put through x²
            // + y², to 9 places.
            Assert.Equal(logger.ParticleScores[0, 0], Math.Pow(logger.Locations[0, 0, 0], 2) + Math.Pow(logger.Locations[1, 0, 0], 2), 9);
        }
    }
}
