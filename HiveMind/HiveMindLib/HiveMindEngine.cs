/*
 * Runs a particle swarm search over a box of bounds, then can refine the best point by steepest
 * descent. Solve and SolveSync call Begin and then RunSwarm. RunSwarm calls Prepare to parse the
 * formula and constraints and build the neighbour graph, places the particles, and then each
 * generation calls Move, Score and Measure until a generation limit, stall limit, stop request or
 * deadline is reached. Score sends points to an NCalc formula, to external event handlers (batch
 * answers come back through SetScores), or to a python3 process, depending on Internal. Background
 * workers share results with callers through volatile fields, and StopNow waits for them. Engines
 * are saved and loaded with BinaryFormatter, and a working directory and a hashed machine code are
 * kept per user.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using NCalc;

namespace HiveMind
{
    /// <summary>
    /// Particle swarm optimiser with an internal (formula), external (events) or Python fitness function,
    /// and a steepest descent fine tune.
    /// </summary>
    [Serializable]
    public class HiveMindEngine
    {
        /// <summary>
        /// Raised by a background Solve when the run ends, with SolutionFound or, if no feasible
        /// point ever improved, the fallback built in RunSwarm.
        /// </summary>
        public delegate void Solution_Found(Solution s);
        /// <summary>
        /// Raised once per generation after the first, with the generation number, the stall count,
        /// the crowding from Measure and the best score so far.
        /// </summary>
        public delegate void Progress_Update(int currentgeneration, int currentstall, double crowding, double solutionscore);
        public delegate void Finetune_Found(Solution s);
        /// <summary>
        /// Gets a [particle, dimension] copy of every location; the handler must answer through
        /// SetScores, or AskScores keeps waiting until a stop is requested.
        /// </summary>
        public delegate void CalcFitness(double[,] particleLocations, int numParticles, int numDimensions);
        /// <summary>
        /// Used in mode 1 when points are scored without particles (the descent and its gradient),
        /// one cloned point per call.
        /// </summary>
        public delegate double SingleCalcFitness(double[] location);

        /// <summary>
        /// The field: target puts NonSerialized on the backing fields, so subscribers are not saved
        /// and survive the copy in the load constructor.
        /// </summary>
        [field: NonSerialized] public event Solution_Found Solution_Found_Event;
        [field: NonSerialized] public event Progress_Update Progress_Update_Event;
        [field: NonSerialized] public event Finetune_Found Finetune_Found_Event;
        [field: NonSerialized] public event CalcFitness CalcFitnessNeeded;
        [field: NonSerialized] public event SingleCalcFitness SingleCalcFitnessNeeded;

        const string FitnessError = "Critical Fitness Function Error.";
        const string TooDense = "Constraints Too Dense.";
        /// <summary>
        /// Scales the previous velocity in Move, so a particle with no pull loses about 27% of its
        /// speed each generation.
        /// </summary>
        const double Inertia = 0.7298;
        /// <summary>
        /// The number of nearest particles a particle follows under Closest, and the degree
        /// RandomConnected tops each particle up to.
        /// </summary>
        const int Neighbours = 3;
        /// <summary>
        /// Groups builds cliques of this many consecutive particles, and the first particle of each
        /// group is linked in a ring with the other group heads.
        /// </summary>
        const int GroupSize = 5;
        /// <summary>
        /// The number of random replacements allowed for any one particle before PlaceFeasible
        /// gives up.
        /// </summary>
        const int PlacementTries = 1000;
        const string RegistryPath = @"Software\HiveMind";

        public int Number_of_Particles { get; private set; }
        public int Number_of_Dimensions { get; private set; }
        public Particle[] Particles { get; private set; }
        public string[] DimensionNames { get; private set; }
        public double[] LimitsMin { get; private set; }
        public double[] LimitsMax { get; private set; }
        public bool IsMaximize { get; private set; }
        public int Number_of_Constants { get; private set; }
        public double[] Constants { get; private set; }
        public string[] ConstantNames { get; private set; }
        public int Number_of_Constraints { get; private set; }
        public string[] Constraints { get; private set; }
        public double SpeedLimit { get; private set; }
        public double SpeedLimitIncreaseFactor { get; private set; }
        /// <summary>
        /// The constructor sets this to Ferris; a change takes effect when Prepare rebuilds the
        /// graph at the next run.
        /// </summary>
        public HiveMindDefenitions.ConnectionType Connection { get; private set; }
        public HiveMindDefenitions.DistributionType Distribution { get; private set; }
        /// <summary>
        /// 0: internal formula, 1: external events, 2: Python file.
        /// </summary>
        public int Internal { get; private set; }
        /// <summary>
        /// The formula, or the Python file name; read by the mode in Internal when a run starts.
        /// </summary>
        public string FitnessFunctionString { get; private set; }
        /// <summary>
        /// Set by Begin for each run; both are serialized, so a loaded engine reports the last
        /// run's limits.
        /// </summary>
        public int Generations;
        public int Stall;

        public bool ConstraintsTooDense { get; private set; }
        /// <summary>
        /// Checked by Stopped and by the AskScores wait, in the same way as stopRequested, but the
        /// engine never clears it. While it stays true, each new run stops after scoring its first
        /// generation.
        /// </summary>
        public volatile bool StopMe;
        public volatile string CurrentStatus = "Engine Ready.";
        public volatile bool SolutionIsFound;
        public volatile Solution SolutionFound;
        public volatile Solution FineTuneSolution;
        public double SolutionScore;
        /// <summary>
        /// Begin resets these to 0, and RunSwarm updates them each generation so that callers can
        /// poll them.
        /// </summary>
        public volatile int currentgen;
        public volatile int currentstall;
        public double curcrowding;
        /// <summary>
        /// The index of the best particle in the current generation (from Measure), which is not
        /// necessarily the holder of the best score ever found.
        /// </summary>
        public volatile int Number_of_Best;

        /// <summary>
        /// None of these are saved. A loaded engine gets random lazily through Rnd, and Prepare
        /// rebuilds neighbours, formula and constraintExpressions at each run.
        /// </summary>
        [NonSerialized] HiveMindLogger logger;
        [NonSerialized] Thread worker;
        [NonSerialized] volatile bool stopRequested;
        [NonSerialized] Random random;
        [NonSerialized] int[][] neighbours;
        [NonSerialized] Expression formula;
        [NonSerialized] Expression[] constraintExpressions;
        /// <summary>
        /// The load constructor copies only serialized fields, so this object, made by the
        /// initializer, is the one SetScores and AskScores lock on.
        /// </summary>
        [NonSerialized] readonly object scoreLock = new object();
        [NonSerialized] double[] givenScores;

        /// <summary>
        /// Creates the generator on first use, which also covers an engine that was just loaded and
        /// has random still null.
        /// </summary>
        Random Rnd { get { return random ?? (random = new Random()); } }

        /// <summary>
        /// A swarm that minimises, with C1, C2 and Mass 2 and speed limit 3.
        /// </summary>
        public HiveMindEngine(int particles, HiveMindDefenitions.DistributionType distribution, int dimensions, double[] min, double[] max)
            : this(particles, distribution, dimensions, min, max, false, 2, 2, 2, 0, null)
        {
        }

        /// <summary>
        /// Uses 30 particles, Random placement, C1, C2 and Mass of 2, and no constraints.
        /// </summary>
        public HiveMindEngine(int dimensions, double[] min, double[] max, bool maximize)
            : this(30, HiveMindDefenitions.DistributionType.Random, dimensions, min, max, maximize, 2, 2, 2, 0, null)
        {
        }

        public HiveMindEngine(int particles, HiveMindDefenitions.DistributionType distribution, int dimensions, double[] min, double[] max,
            bool maximize, double c1, double c2, double mass, int constraintCount, string[] constraints)
        {
            Number_of_Particles = particles;
            Number_of_Dimensions = dimensions;
            Distribution = distribution;
            Connection = HiveMindDefenitions.ConnectionType.Ferris;
            // Copies only the first dimensions entries into new arrays, so the caller's arrays may
            // be longer and later changes to them do not reach the engine.
            LimitsMin = min.Take(dimensions).ToArray();
            LimitsMax = max.Take(dimensions).ToArray();
            IsMaximize = maximize;
            // These match the parameter names Evaluate sets, so 3 dimensions give D1, D2 and D3.
            DimensionNames = Enumerable.Range(1, dimensions).Select(i => "D" + i).ToArray();
            Constants = new double[0];
            ConstantNames = new string[0];
            Number_of_Constraints = constraintCount;
            // constraints is read only when constraintCount is nonzero, so null is accepted for no
            // constraints.
            Constraints = constraintCount == 0 ? new string[0] : constraints.Take(constraintCount).ToArray();
            SpeedLimit = 3;
            FitnessFunctionString = "";
            Particles = new Particle[particles];
            for (int i = 0; i < particles; i++)
            {
                Particles[i] = new Particle(dimensions, c1, c2, mass);
            }
            // Places the particles once so that the constraint check below has locations to test.
            // RunSwarm places them again at every run.
            Distribute();
            // Constants are not known yet: constraints that name one are checked again when a run starts.
            ConstraintsTooDense = !PlaceFeasible(false);
            if (ConstraintsTooDense)
            {
                // Only the status is set; the engine is still built, and RunSwarm checks the
                // constraints again.
                CurrentStatus = TooDense;
            }
        }

        /// <summary>
        /// Loads an engine saved by Save_HiveMind_to_File.
        /// </summary>
        public HiveMindEngine(string fileName)
        {
            HiveMindEngine loaded;
            using (FileStream stream = File.OpenRead(fileName))
            {
                // Rebuilds a whole engine from the file, including the Particles array and the
                // private backing fields of the properties.
                loaded = (HiveMindEngine)new BinaryFormatter().Deserialize(stream);
            }
            // Copies every instance field that is not NonSerialized, backing fields included, from
            // the loaded copy into this new object, so the properties read as they were saved.
            foreach (FieldInfo field in typeof(HiveMindEngine).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsNotSerialized)
                {
                    field.SetValue(this, field.GetValue(loaded));
                }
            }
            // CurrentStatus is a serialized field, so it is overwritten after the copy.
            CurrentStatus = "Engine Loaded.";
        }

        public void Save_HiveMind_to_File(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                // Writes every field that is not NonSerialized; parsed expressions, the neighbour
                // graph, the logger and any running worker are left out.
                new BinaryFormatter().Serialize(stream, this);
            }
        }

        /// <summary>
        /// Only stores the type; the graph is built by Prepare when the next run starts.
        /// </summary>
        public void DoConnections(HiveMindDefenitions.ConnectionType connection)
        {
            Connection = connection;
        }

        public void SetSpeedLimit(double limit)
        {
            // The starting clamp on each velocity component. RunSwarm grows a local copy, so this
            // stored value stays the same across runs.
            SpeedLimit = limit;
        }

        /// <summary>
        /// Each generation the speed limit is multiplied by 1 + factor.
        /// </summary>
        public void SetSpeedIncreaseFactor(double factor)
        {
            // With limit 3 and factor 0.1, the moves of generations 1, 2 and 3 are clamped at 3,
            // 3.3 and 3.63.
            SpeedLimitIncreaseFactor = factor;
        }

        public void SetNames(string[] names)
        {
            // Only stored; formulas and constraints still refer to the dimensions as D1, D2 and so
            // on, which Evaluate sets.
            DimensionNames = names.Take(Number_of_Dimensions).ToArray();
        }

        /// <summary>
        /// 1: the scores come from CalcFitnessNeeded / SingleCalcFitnessNeeded; 2: from the Python file of SetPythonFileName.
        /// </summary>
        public void SetExternal(int mode)
        {
            // Score sends mode 1 to the events, mode 2 to python3 and every other value to the
            // formula branch, and Prepare compiles the formula only for mode 0.
            Internal = mode;
        }

        public void SetPythonFileName(string path)
        {
            // Shares FitnessFunctionString with SetFitnessFunction, so whichever is called last
            // wins.
            FitnessFunctionString = path;
        }

        /// <summary>
        /// Stores the formula ([D1].. and constants by name in brackets); it is parsed when a run starts.
        /// </summary>
        public void SetFitnessFunction(string formula)
        {
            // Shares FitnessFunctionString with SetPythonFileName; parse errors show up only when
            // Prepare compiles it at a run's start.
            FitnessFunctionString = formula;
        }

        public void SetConstants(int count, double[] values)
        {
            Number_of_Constants = count;
            Constants = values.Take(count).ToArray();
            // Keeps existing names by index and pads with null, so with two names set and a count
            // of 3, the third constant has no name and Compile does not bind it.
            ConstantNames = Enumerable.Range(0, count).Select(i => i < ConstantNames.Length ? ConstantNames[i] : null).ToArray();
        }

        public void SetCNames(string[] names)
        {
            // The result is sized to the current constant count, so call this after SetConstants;
            // extra names are dropped and missing ones become null.
            ConstantNames = Enumerable.Range(0, Number_of_Constants).Select(i => i < names.Length ? names[i] : null).ToArray();
        }

        public void Log(HiveMindLogger log)
        {
            logger = log;
            // RunSwarm calls Configure again at the start of each run, so settings changed
            // afterwards still reach the logger.
            log.Configure(this);
        }

        /// <summary>
        /// The scores of the particles, in particle order, as an answer to CalcFitnessNeeded (now or later, from any thread).
        /// </summary>
        public void SetScores(double[] scores)
        {
            lock (scoreLock)
            {
                // The clone lets the caller reuse its array. PulseAll wakes AskScores, which waits
                // on the same lock.
                givenScores = (double[])scores.Clone();
                // Scores set before AskScores raises its event are discarded, because AskScores
                // clears givenScores first; scores set during or after the handler are kept.
                Monitor.PulseAll(scoreLock);
            }
        }

        /// <summary>
        /// Solves on a background thread; Solution_Found_Event fires at the end.
        /// </summary>
        /// <param name="generations">The most generations</param>
        /// <param name="stall">Generations without improvement that end the run</param>
        /// <param name="pause">Milliseconds between generations</param>
        public void Solve(int generations, int stall, int pause)
        {
            // Begin stops and joins any worker still running before resetting the results the new
            // run will fill.
            Begin(generations, stall);
            // The deadline is DateTime.MaxValue, so only the generation limit, the stall limit or
            // a stop request ends this run.
            Start(() => RunSwarm(pause, DateTime.MaxValue, true));
        }

        /// <summary>
        /// Solves on the calling thread, within a time limit in seconds; raises no Solution_Found_Event.
        /// </summary>
        public void SolveSync(int generations, int stall, int pause, int timeLimitSeconds)
        {
            Begin(generations, stall);
            // Runs on the calling thread; Progress_Update_Event is still raised here, and only the
            // final solution event is skipped.
            RunSwarm(pause, DateTime.UtcNow.AddSeconds(timeLimitSeconds), false);
        }

        /// <summary>
        /// Fine tunes the last solution on a background thread; Finetune_Found_Event fires at the end.
        /// </summary>
        public void DoSteepestDescent(double step, int iterations)
        {
            // Ready, not Begin, keeps SolutionFound, which RunDescent uses as its starting point.
            Ready();
            Start(() => RunDescent(step, iterations, DateTime.MaxValue, true));
        }

        public void DoSteepestDescentSync(double step, int iterations, int timeLimitSeconds)
        {
            Ready();
            RunDescent(step, iterations, DateTime.UtcNow.AddSeconds(timeLimitSeconds), false);
        }

        /// <summary>
        /// Ends the running solve or descent and returns when its worker has finished.
        /// </summary>
        public void StopNow()
        {
            // The flag is set before the Join, so the worker's loop and any wait in AskScores see
            // it and return.
            stopRequested = true;
            Thread running = worker;
            // Skips the Join when called on the worker itself, for example from a Progress_Update
            // handler, since a thread cannot wait for itself to finish.
            if (running != null && running != Thread.CurrentThread)
            {
                running.Join();
            }
        }

        /// <summary>
        /// Ends a running worker and clears the stop request for the next run.
        /// </summary>
        void Ready()
        {
            StopNow();
            // Cleared only after the old worker has finished, so the old worker still sees the
            // stop, and the next run does not stop at once.
            stopRequested = false;
        }

        /// <summary>
        /// Stores the run's limits and clears the last result before the run starts (a caller may poll at once).
        /// </summary>
        void Begin(int generations, int stall)
        {
            Ready();
            Generations = generations;
            Stall = stall;
            SolutionIsFound = false;
            SolutionFound = null;
            currentgen = 0;
            currentstall = 0;
            CurrentStatus = "Solving.";
        }

        void Start(ThreadStart work)
        {
            worker = new Thread(work);
            // A background thread does not keep the process alive, so exiting during a run ends
            // it.
            worker.IsBackground = true;
            worker.Start();
        }

        bool Stopped(DateTime deadline)
        {
            // The deadline is compared in UTC, as the callers compute it.
            return StopMe || stopRequested || DateTime.UtcNow > deadline;
        }

        bool Better(double a, double b)
        {
            // A strict comparison: an equal score is not better, so ties neither replace a best
            // nor reset the stall count.
            return IsMaximize ? a > b : a < b;
        }

        void RunSwarm(int pause, DateTime deadline, bool raiseEvent)
        {
            // Starts at the worst infinity so that the first finite feasible score counts as an
            // improvement.
            double best = IsMaximize ? double.NegativeInfinity : double.PositiveInfinity;
            // A clone taken before Distribute moves the particles, so if nothing improves, the
            // fallback point is where particle 0 was before this run.
            double[] bestLocation = (double[])Particles[0].Location.Clone();
            SolutionScore = best;
            try
            {
                // Parse errors throw here and are caught below as a fitness error.
                Prepare();
                Distribute();
                // Here the constraints are checked with the expressions Prepare parsed with the
                // current constants, and an exception marks the run as too dense.
                ConstraintsTooDense = !PlaceFeasible(true);
                if (ConstraintsTooDense)
                {
                    throw new InvalidOperationException(TooDense);
                }
                // Zeroes the velocities and forgets personal bests, so a new run inherits nothing
                // from the last one.
                foreach (Particle p in Particles)
                {
                    Array.Clear(p.Velocity, 0, Number_of_Dimensions);
                    p.HasBest = false;
                }
                if (logger != null)
                {
                    logger.Configure(this);
                    logger.CurrentLog = 0;
                }
                double limit = SpeedLimit;
                // Generation 0 scores the starting placement without moving; each later generation
                // moves first and then scores.
                for (int gen = 0; ; gen++)
                {
                    if (gen > 0)
                    {
                        Move(limit);
                        // Grows the clamp only after a move, so the first move uses SpeedLimit
                        // itself.
                        limit *= 1 + SpeedLimitIncreaseFactor;
                    }
                    // Passing the particles makes Score set each particle's Score and Feasible,
                    // and in mode 1 asks for one batch through CalcFitnessNeeded.
                    Score(Particles.Select(p => p.Location).ToArray(), Particles);
                    bool improved = false;
                    foreach (Particle p in Particles)
                    {
                        // Infeasible particles never set a personal best, so they only follow the
                        // others. The first feasible score always becomes the best.
                        if (p.Feasible && (!p.HasBest || Better(p.Score, p.BestScore)))
                        {
                            p.HasBest = true;
                            p.BestScore = p.Score;
                            Array.Copy(p.Location, p.BestLocation, Number_of_Dimensions);
                            // The global best is at least as good as every personal best, so only
                            // a particle that just beat its own best can beat it.
                            if (Better(p.Score, best))
                            {
                                best = p.Score;
                                bestLocation = (double[])p.Location.Clone();
                                improved = true;
                            }
                        }
                    }
                    if (improved)
                    {
                        SolutionScore = best;
                        SolutionFound = new Solution(bestLocation, best);
                    }
                    // Counts consecutive generations without a new global best; with Stall 20, the
                    // run ends at the 20th such generation.
                    currentstall = gen == 0 || improved ? 0 : currentstall + 1;
                    currentgen = gen;
                    Measure();
                    if (logger != null)
                    {
                        logger.generations = gen;
                        logger.stall = currentstall;
                        logger.crowding = curcrowding;
                        // The logger gets the swarm on even generations only: 0, 2, 4 and so on.
                        if (gen % 2 == 0)
                        {
                            logger.Write(Particles, best);
                        }
                    }
                    if (gen > 0)
                    {
                        // Generation 0 is not reported, as nothing has moved yet.
                        Progress_Update_Event?.Invoke(gen, currentstall, curcrowding, best);
                    }
                    // With Generations 100, the run scores generations 0 through 100, which is 101
                    // scorings and 100 moves, unless the stall limit or a stop ends it first.
                    if (gen >= Generations || currentstall >= Stall || Stopped(deadline))
                    {
                        break;
                    }
                    if (pause > 0)
                    {
                        Thread.Sleep(pause);
                    }
                }
                // Any stop flag, whether set by the caller or by StopNow, gives "Stopped." even if
                // a solution was found.
                CurrentStatus = StopMe || stopRequested ? "Stopped." : "Solution Found.";
            }
            catch (Exception)
            {
                // Any exception lands here, including a stop during an AskScores wait, and the
                // status is set by whether the placement failed.
                CurrentStatus = ConstraintsTooDense ? TooDense : FitnessError;
            }
            // When no feasible point ever improved, SolutionFound is still null and the result is
            // the earlier fallback point with an infinite score.
            Solution solution = SolutionFound ?? new Solution(bestLocation, best);
            SolutionFound = solution;
            SolutionScore = solution.SolutionScore;
            if (logger != null)
            {
                logger.PSO = solution;
            }
            // Set at the end of every run, failed or not, so pollers should read CurrentStatus to
            // tell the two apart.
            SolutionIsFound = true;
            if (raiseEvent)
            {
                Solution_Found_Event?.Invoke(solution);
            }
        }

        /// <summary>
        /// One step of every particle: pulled toward its own best (C1) and its neighbours' best (C2), divided by its Mass.
        /// </summary>
        void Move(double limit)
        {
            // Closest has no fixed graph; the nearest particles are found from the current
            // locations before each move.
            if (Connection == HiveMindDefenitions.ConnectionType.Closest)
            {
                ConnectClosest();
            }
            // All the neighbour bests are taken before any particle moves, so every particle in
            // this step follows the same snapshot.
            double[][] neighbourBest = new double[Number_of_Particles][];
            for (int i = 0; i < Number_of_Particles; i++)
            {
                Particle leader = null;
                // The particle itself is included, so its own best competes with its neighbours'
                // bests, and a particle with no linked neighbours follows only itself.
                foreach (int n in neighbours[i].Concat(new[] { i }))
                {
                    if (Particles[n].HasBest && (leader == null || Better(Particles[n].BestScore, leader.BestScore)))
                    {
                        leader = Particles[n];
                    }
                }
                // Null when neither the particle nor its neighbours has a feasible best yet; then
                // only inertia moves it.
                neighbourBest[i] = leader == null ? null : (double[])leader.BestLocation.Clone();
            }
            for (int i = 0; i < Number_of_Particles; i++)
            {
                Particle p = Particles[i];
                for (int d = 0; d < Number_of_Dimensions; d++)
                {
                    double pull = 0;
                    if (p.HasBest)
                    {
                        // A fresh random factor is drawn for each term and each dimension.
                        pull += p.C1 * Rnd.NextDouble() * (p.BestLocation[d] - p.Location[d]);
                    }
                    if (neighbourBest[i] != null)
                    {
                        pull += p.C2 * Rnd.NextDouble() * (neighbourBest[i][d] - p.Location[d]);
                    }
                    // With velocity 1, C1 and C2 of 2, Mass 2, random draws of 0.5 and offsets of
                    // 2 and 4, the pull is 2+4=6, and v = 0.7298+3 = 3.7298, which is then clamped
                    // to 3.
                    double v = Inertia * p.Velocity[d] + pull / p.Mass;
                    v = Math.Max(-limit, Math.Min(limit, v));
                    double x = p.Location[d] + v;
                    // A step past a bound stops at the wall and zeroes that dimension's velocity,
                    // so the particle does not keep pushing outwards.
                    if (x < LimitsMin[d] || x > LimitsMax[d])
                    {
                        x = Math.Max(LimitsMin[d], Math.Min(LimitsMax[d], x));
                        v = 0;
                    }
                    p.Velocity[d] = v;
                    p.Location[d] = x;
                }
            }
        }

        /// <summary>
        /// Finds the best particle now, and the crowding: the mean distance from it relative to the box's diagonal.
        /// </summary>
        void Measure()
        {
            // Starts from particle 0 and keeps it when no particle is feasible; a feasible
            // particle beats an infeasible one regardless of score.
            int bestIndex = 0;
            for (int i = 1; i < Number_of_Particles; i++)
            {
                Particle p = Particles[i];
                Particle b = Particles[bestIndex];
                if (p.Feasible && (!b.Feasible || Better(p.Score, b.Score)))
                {
                    bestIndex = i;
                }
            }
            Number_of_Best = bestIndex;
            // In a 10 by 10 box the diagonal is about 14.14, so a mean distance of 1.414 from the
            // best particle gives a crowding of 0.1.
            double diagonal = Math.Sqrt(Enumerable.Range(0, Number_of_Dimensions).Sum(d => Math.Pow(LimitsMax[d] - LimitsMin[d], 2)));
            curcrowding = Particles.Average(p => Distance(p.Location, Particles[bestIndex].Location)) / diagonal;
        }

        /// <summary>
        /// The sum runs over the length of a, so b must be at least that long.
        /// </summary>
        static double Distance(double[] a, double[] b)
        {
            double sum = 0;
            for (int d = 0; d < a.Length; d++)
            {
                sum += (a[d] - b[d]) * (a[d] - b[d]);
            }
            return Math.Sqrt(sum);
        }

        /// <summary>
        /// Finite-difference gradient descent (ascent when maximising) from the last solution, inside the bounds;
        /// the step shrinks tenfold whenever a move does not improve.
        /// </summary>
        void RunDescent(double step, int iterations, DateTime deadline, bool raiseEvent)
        {
            // Starts from the swarm's solution, or from the centre of the box when there is none.
            double[] x = SolutionFound != null ? (double[])SolutionFound.SolutionVariables.Clone()
                : Enumerable.Range(0, Number_of_Dimensions).Select(d => (LimitsMin[d] + LimitsMax[d]) / 2).ToArray();
            // This value survives only if Prepare or the first Score throws; otherwise it is
            // replaced by a fresh score of the start point.
            double fx = SolutionFound != null ? SolutionFound.SolutionScore : double.NaN;
            try
            {
                Prepare();
                // No particles are passed, so mode 1 uses SingleCalcFitnessNeeded, and the start
                // point is not checked against the constraints.
                fx = Score(new[] { x }, null)[0];
                double[] gradient = null;
                for (int it = 0; it < iterations && !Stopped(deadline); it++)
                {
                    // The gradient is recomputed only after a move is accepted; after a rejection,
                    // the same direction is tried again with a smaller step.
                    if (gradient == null)
                    {
                        gradient = Gradient(x);
                    }
                    double norm = Math.Sqrt(gradient.Sum(g => g * g));
                    // A flat or NaN gradient gives no direction, so the descent ends here.
                    if (norm == 0 || double.IsNaN(norm))
                    {
                        break;
                    }
                    double direction = IsMaximize ? 1 : -1;
                    // Moves the length step along the unit gradient, clamped into the box: with
                    // gradient (3,4), a norm of 5 and step 1, minimising moves x by (-0.6,-0.8).
                    double[] trial = Enumerable.Range(0, Number_of_Dimensions)
                        .Select(d => Math.Max(LimitsMin[d], Math.Min(LimitsMax[d], x[d] + direction * step * gradient[d] / norm))).ToArray();
                    // When clamping leaves the point where it was, no further step in this
                    // direction can change it.
                    if (trial.SequenceEqual(x))
                    {
                        break;
                    }
                    double ft = Score(new[] { trial }, null)[0];
                    // A trial is accepted only if it scores strictly better and keeps every
                    // constraint.
                    if (Better(ft, fx) && Feasible(trial))
                    {
                        x = trial;
                        fx = ft;
                        gradient = null;
                    }
                    else
                    {
                        // Each rejected trial divides the step by ten, from 1 to 0.1 to 0.01, so
                        // repeated failures soon make the moves too small to change x.
                        step /= 10;
                    }
                }
                CurrentStatus = "FineTune Found.";
            }
            catch (Exception)
            {
                CurrentStatus = FitnessError;
            }
            // Built even after an error, from the last accepted point and its score.
            Solution solution = new Solution(x, fx);
            FineTuneSolution = solution;
            if (logger != null)
            {
                logger.FineTune = solution;
            }
            if (raiseEvent)
            {
                Finetune_Found_Event?.Invoke(solution);
            }
        }

        /// <summary>
        /// Central differences with a step relative to the point, all points scored in one batch.
        /// </summary>
        double[] Gradient(double[] x)
        {
            double[][] points = new double[2 * Number_of_Dimensions][];
            for (int d = 0; d < Number_of_Dimensions; d++)
            {
                // The step is relative to the coordinate: x = 2 gives h = 2e-7, and x = 0 gives
                // the tiny floor of 1e-300 times 1e-7.
                double h = 1e-7 * Math.Max(Math.Abs(x[d]), 1e-300);
                points[2 * d] = (double[])x.Clone();
                points[2 * d + 1] = (double[])x.Clone();
                // Each point is clamped into the box, and the divisor below uses the actual
                // distance, so at a bound the difference becomes one-sided.
                points[2 * d][d] = Math.Min(LimitsMax[d], x[d] + h);
                points[2 * d + 1][d] = Math.Max(LimitsMin[d], x[d] - h);
            }
            // Scores all 2 × dimensions points in one batch, one call for each point in mode 1.
            double[] scores = Score(points, null);
            return Enumerable.Range(0, Number_of_Dimensions)
                .Select(d => (scores[2 * d] - scores[2 * d + 1]) / (points[2 * d][d] - points[2 * d + 1][d])).ToArray();
        }

        /// <summary>
        /// Parses the formula and the constraints with the constants of now, and builds the neighbourhood graph.
        /// </summary>
        void Prepare()
        {
            // Cleared so that the result of a previous formula run does not linger when the mode
            // is no longer 0.
            formula = null;
            if (Internal == 0)
            {
                formula = Compile(FitnessFunctionString);
            }
            // The constraints are parsed with the constants of now at every run, so constants set
            // after construction take effect.
            constraintExpressions = Constraints.Select(Compile).ToArray();
            BuildConnections();
        }

        Expression Compile(string text)
        {
            // A null text is treated as empty, and numbers in the text are read with the invariant
            // culture, so "1.5" parses the same everywhere.
            Expression expression = new Expression(text ?? "", CultureInfo.InvariantCulture);
            if (expression.HasErrors())
            {
                throw new InvalidOperationException(FitnessError);
            }
            for (int i = 0; i < Number_of_Constants; i++)
            {
                if (ConstantNames[i] != null)
                {
                    // Binds each named constant as a parameter, so a constant named a is written
                    // [a] in the formula; unnamed constants stay unbound.
                    expression.Parameters[ConstantNames[i]] = Constants[i];
                }
            }
            return expression;
        }

        static object Evaluate(Expression expression, double[] x)
        {
            for (int d = 0; d < x.Length; d++)
            {
                // Writes D1, D2 and so on onto the shared expression's parameters before each
                // evaluation, overwriting the previous point's values.
                expression.Parameters["D" + (d + 1)] = x[d];
            }
            return expression.Evaluate();
        }

        /// <summary>
        /// True when the point keeps every constraint; unparsed constraints (before a run) or ones naming a constant
        /// not yet given count as kept.
        /// </summary>
        bool Feasible(double[] x)
        {
            // The path used before any run: each text is parsed here, and texts that fail to parse
            // or to evaluate count as kept.
            if (constraintExpressions == null)
            {
                foreach (string text in Constraints)
                {
                    try
                    {
                        Expression expression = new Expression(text ?? "", CultureInfo.InvariantCulture);
                        if (!expression.HasErrors() && !Convert.ToBoolean(Evaluate(expression, x)))
                        {
                            return false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                return true;
            }
            foreach (Expression expression in constraintExpressions)
            {
                object result = Evaluate(expression, x);
                // After Prepare, a constraint that does not give a boolean throws, which ends the
                // run with the fitness error status.
                if (!(result is bool))
                {
                    throw new InvalidOperationException(FitnessError);
                }
                if (!(bool)result)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Scores points in one batch; with particles given (the swarm), their Score and Feasible are set too.
        /// </summary>
        double[] Score(double[][] points, Particle[] particles)
        {
            double[] scores;
            // The swarm's batch goes through CalcFitnessNeeded, while descent points go one at a
            // time through SingleCalcFitnessNeeded.
            if (Internal == 1 && particles != null)
            {
                scores = AskScores(points);
            }
            else if (Internal == 1)
            {
                if (SingleCalcFitnessNeeded == null)
                {
                    throw new InvalidOperationException(FitnessError);
                }
                // Each point is cloned, so a handler that changes its array cannot move the point
                // itself.
                scores = points.Select(p => SingleCalcFitnessNeeded((double[])p.Clone())).ToArray();
            }
            else if (Internal == 2)
            {
                scores = RunPython(points);
            }
            else
            {
                scores = points.Select(p =>
                {
                    object result = Evaluate(formula, p);
                    // Null, boolean and string results throw; other numeric results are converted
                    // to double.
                    if (result == null || result is bool || result is string)
                    {
                        throw new InvalidOperationException(FitnessError);
                    }
                    return Convert.ToDouble(result, CultureInfo.InvariantCulture);
                }).ToArray();
            }
            // Scores are stored even for infeasible particles; RunSwarm and Measure check Feasible
            // before using them.
            if (particles != null)
            {
                for (int i = 0; i < particles.Length; i++)
                {
                    particles[i].Score = scores[i];
                    particles[i].Feasible = Feasible(points[i]);
                }
            }
            return scores;
        }

        /// <summary>
        /// Raises CalcFitnessNeeded and waits for SetScores.
        /// </summary>
        double[] AskScores(double[][] points)
        {
            if (CalcFitnessNeeded == null)
            {
                throw new InvalidOperationException(FitnessError);
            }
            // Copies the jagged points into the rectangular form the CalcFitness delegate takes.
            double[,] locations = new double[points.Length, Number_of_Dimensions];
            for (int i = 0; i < points.Length; i++)
            {
                for (int d = 0; d < Number_of_Dimensions; d++)
                {
                    locations[i, d] = points[i][d];
                }
            }
            lock (scoreLock)
            {
                // Cleared before the event is raised, so an answer given inside the handler is
                // kept and an answer left from an earlier batch is not reused.
                givenScores = null;
            }
            CalcFitnessNeeded(locations, points.Length, Number_of_Dimensions);
            lock (scoreLock)
            {
                // Monitor.Wait releases the lock so that SetScores can enter, and it wakes at
                // least every 100 ms to recheck the stop flags.
                while (givenScores == null && !StopMe && !stopRequested)
                {
                    Monitor.Wait(scoreLock, 100);
                }
                // A stop before any answer, or fewer scores than points, ends the call with an
                // exception; any extra scores are ignored.
                if (givenScores == null || givenScores.Length < points.Length)
                {
                    throw new InvalidOperationException(FitnessError);
                }
                return givenScores;
            }
        }

        /// <summary>
        /// Runs python3 on the file: one line per point (variables separated by spaces) in, one score per line out.
        /// </summary>
        double[] RunPython(double[][] points)
        {
            // The file path is quoted so that a path with spaces reaches the script as one
            // argument.
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + FitnessFunctionString + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            using (Process python = Process.Start(start))
            {
                // Both streams are read asynchronously before input is written, so a child that
                // fills its output pipe cannot block while the engine is still writing.
                var output = python.StandardOutput.ReadToEndAsync();
                var errors = python.StandardError.ReadToEndAsync();
                foreach (double[] p in points)
                {
                    // The "R" round-trip format with the invariant culture writes each value with
                    // a dot decimal and enough digits to read it back exactly.
                    python.StandardInput.Write(string.Join(" ", p.Select(v => v.ToString("R", CultureInfo.InvariantCulture))) + "\n");
                }
                // Closing stdin gives the script end of file, so it knows all the points have been
                // sent.
                python.StandardInput.Close();
                python.WaitForExit();
                // Blank lines are dropped, and the remaining lines must match the points one to
                // one.
                string[] lines = output.Result.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(l => l.Trim()).Where(l => l != "").ToArray();
                if (python.ExitCode != 0 || lines.Length != points.Length)
                {
                    throw new InvalidOperationException(FitnessError);
                }
                // Any line that is not a number makes double.Parse throw, which ends the run as a
                // fitness error.
                return lines.Select(l => double.Parse(l, NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
            }
        }

        /// <summary>
        /// Places the particles by the distribution type.
        /// </summary>
        void Distribute()
        {
            int n = Number_of_Particles;
            int dims = Number_of_Dimensions;
            int perAxis = 1;
            // Finds the smallest count per axis whose grid holds every particle: 30 particles in 2
            // dimensions give 6, since 6² = 36 ≥ 30.
            while (dims > 0 && Math.Pow(perAxis, dims) < n)
            {
                perAxis++;
            }
            double cells = Math.Pow(perAxis, dims);
            // One random permutation of 0..n-1 per dimension, used as the stratum of each particle
            // under Uniform.
            int[][] strata = Enumerable.Range(0, dims).Select(d => Enumerable.Range(0, n).OrderBy(i => Rnd.Next()).ToArray()).ToArray();
            for (int i = 0; i < n; i++)
            {
                // Spreads the n particles across the grid cells: with 36 cells and 30 particles,
                // particle 5 takes cell floor(5·36/30) = 6.
                double cell = Math.Floor(i * cells / n);
                for (int d = 0; d < dims; d++)
                {
                    double range = LimitsMax[d] - LimitsMin[d];
                    double fraction;
                    if (Distribution == HiveMindDefenitions.DistributionType.Regular)
                    {
                        // Reads the cell number digit by digit in base perAxis and takes the
                        // centre of that slot: cell 6 gives 0.5/6 in the first dimension, then
                        // cell 1 gives 1.5/6 in the second.
                        fraction = (cell % perAxis + 0.5) / perAxis;
                        cell = Math.Floor(cell / perAxis);
                    }
                    else if (Distribution == HiveMindDefenitions.DistributionType.Uniform)
                    {
                        // Each dimension is cut into n slices with exactly one particle per slice,
                        // at a random spot within its slice.
                        fraction = (strata[d][i] + Rnd.NextDouble()) / n;
                    }
                    else
                    {
                        // Random, and any other distribution value, places every coordinate
                        // uniformly at random.
                        fraction = Rnd.NextDouble();
                    }
                    Particles[i].Location[d] = LimitsMin[d] + fraction * range;
                }
            }
        }

        /// <summary>
        /// Moves each particle that breaks a constraint to random points in the box, a bounded number of tries.
        /// </summary>
        bool PlaceFeasible(bool checkNow)
        {
            if (!checkNow)
            {
                // With false, the compiled constraints are dropped, so Feasible parses the texts
                // itself; with true, it uses the expressions from Prepare.
                constraintExpressions = null;
            }
            foreach (Particle p in Particles)
            {
                int tries = 0;
                while (!Feasible(p.Location))
                {
                    // Gives up at the first particle that needs more than 1000 replacements; the
                    // particles placed before it keep their new locations.
                    if (++tries > PlacementTries)
                    {
                        return false;
                    }
                    for (int d = 0; d < Number_of_Dimensions; d++)
                    {
                        // A replacement is uniform over the whole box, whatever the distribution
                        // type.
                        p.Location[d] = LimitsMin[d] + Rnd.NextDouble() * (LimitsMax[d] - LimitsMin[d]);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the neighbourhood graph of the connection type.
        /// </summary>
        void BuildConnections()
        {
            int n = Number_of_Particles;
            // The lists are undirected: join adds both directions and skips self-links and
            // duplicate links.
            List<int>[] links = Enumerable.Range(0, n).Select(i => new List<int>()).ToArray();
            // Any connection type without a case below, Closest included, leaves every list empty
            // here.
            Action<int, int> join = (a, b) =>
            {
                if (a != b && !links[a].Contains(b))
                {
                    links[a].Add(b);
                    links[b].Add(a);
                }
            };
            switch (Connection)
            {
                case HiveMindDefenitions.ConnectionType.Ferris:
                case HiveMindDefenitions.ConnectionType.Ferris_Center:
                    for (int i = 0; i < n; i++)
                    {
                        // A ring of consecutive particles; Ferris_Center also links every particle
                        // to particle 0, which makes it a hub.
                        join(i, (i + 1) % n);
                        if (Connection == HiveMindDefenitions.ConnectionType.Ferris_Center)
                        {
                            join(i, 0);
                        }
                    }
                    break;
                case HiveMindDefenitions.ConnectionType.Groups:
                    for (int i = 0; i < n; i++)
                    {
                        // Links each particle to the earlier members of its block of five, so
                        // particles 0–4, 5–9 and so on form cliques.
                        for (int j = i - i % GroupSize; j < i; j++)
                        {
                            join(i, j);
                        }
                    }
                    // Rounds up, so 12 particles make 3 groups whose heads 0, 5 and 10 are linked
                    // 0–5, 5–10 and 10–0.
                    int heads = (n + GroupSize - 1) / GroupSize;
                    for (int g = 0; g < heads; g++)
                    {
                        join(g * GroupSize, (g + 1) % heads * GroupSize);
                    }
                    break;
                case HiveMindDefenitions.ConnectionType.RandomConnected:
                    // A random spanning tree keeps the graph connected; then random links up to a few per particle.
                    int[] order = Enumerable.Range(0, n).OrderBy(i => Rnd.Next()).ToArray();
                    for (int k = 1; k < n; k++)
                    {
                        // Each particle in the shuffled order joins one random earlier particle,
                        // which makes a tree with n−1 links.
                        join(order[k], order[Rnd.Next(k)]);
                    }
                    for (int i = 0; i < n; i++)
                    {
                        // Adds random links until a particle has Neighbours links, stopping after
                        // 10·n tries.
                        for (int tries = 0; links[i].Count < Neighbours && tries < 10 * n; tries++)
                        {
                            join(i, Rnd.Next(n));
                        }
                    }
                    break;
            }
            // Closest is found anew before each move (see Move)
            neighbours = links.Select(l => l.ToArray()).ToArray();
        }

        /// <summary>
        /// Each particle's nearest particles, found anew each generation.
        /// </summary>
        void ConnectClosest()
        {
            // Takes the three closest other particles, with ties kept in index order, and fewer
            // when there are three or fewer others.
            neighbours = Particles.Select((p, i) => Enumerable.Range(0, Number_of_Particles).Where(j => j != i)
                .OrderBy(j => Distance(p.Location, Particles[j].Location)).Take(Neighbours).ToArray()).ToArray();
        }

        /// <summary>
        /// The working directory of this user (kept in the registry); null until set.
        /// </summary>
        public static string getWorkingDirectory()
        {
            // Reads HKEY_CURRENT_USER\Software\HiveMind; returns null when the key is missing or
            // the value is not a string.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath))
            {
                return key == null ? null : key.GetValue("WorkingDirectory") as string;
            }
        }

        public static void setWorkingDirectory(string path)
        {
            // CreateSubKey opens the key or creates it, so the first call works on a machine
            // without one.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
            {
                key.SetValue("WorkingDirectory", path);
            }
        }

        /// <summary>
        /// Writes this machine's code into the working directory and returns the file's path.
        /// </summary>
        public static string Generate_Machine_Code_File()
        {
            string directory = getWorkingDirectory();
            // Throws when no directory is stored or the stored one no longer exists.
            if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
            {
                throw new InvalidOperationException("No working directory is set: choose one with 'Set Working Directory' first.");
            }
            string path = Path.Combine(directory, "HiveMindMachineCode.txt");
            // Overwrites any earlier file of the same name.
            File.WriteAllText(path, "HiveMind machine code: " + MachineCode() + Environment.NewLine);
            return path;
        }

        /// <summary>
        /// This machine's code, derived from the machine and user name.
        /// </summary>
        internal static string MachineCode()
        {
            using (SHA256 sha = SHA256.Create())
            {
                // Hashes the machine name and user name joined by "|" with SHA-256 and keeps the
                // first 8 bytes as 16 uppercase hex digits.
                string hex = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.UserName)), 0, 8).Replace("-", "");
                // Splits the 16 digits into four groups of four joined by dashes, in the form
                // XXXX-XXXX-XXXX-XXXX.
                return hex.Substring(0, 4) + "-" + hex.Substring(4, 4) + "-" + hex.Substring(8, 4) + "-" + hex.Substring(12, 4);
            }
        }
    }
}
