/*
 * Holds the data shared by the swarm engine and its windows: the two option enums, a
 * point-and-score snapshot, one particle's state, and the run record. The logger builds itself
 * from an engine through Configure and is then filled by repeated Write calls, one entry each. Its
 * arrays start at StartEntries entries and double whenever a Write reaches the end.
 */
using System;

namespace HiveMind
{
    /// <summary>
    /// The engine's choices for the initial placement of the particles and for their neighbourhood graph.
    /// </summary>
    public static class HiveMindDefenitions
    {
        public enum DistributionType { Uniform, Regular, Random }

        public enum ConnectionType { Closest, Groups, Ferris, Ferris_Center, RandomConnected }
    }

    /// <summary>
    /// A point and its score.
    /// </summary>
    [Serializable]
    public class Solution
    {
        public double[] SolutionVariables;
        public double SolutionScore;
        public int NumberofVariables;

        public Solution(double[] variables, double score)
        {
            // The array is cloned, so the caller can keep changing its own array without altering
            // this result. A null array throws here.
            SolutionVariables = (double[])variables.Clone();
            SolutionScore = score;
            NumberofVariables = variables.Length;
        }
    }

    /// <summary>
    /// One member of the swarm: its location, velocity and own best.
    /// </summary>
    [Serializable]
    public class Particle
    {
        public double Score;
        public double C1;
        public double C2;
        public double Mass;

        internal double[] Location;
        internal double[] Velocity;
        internal double[] BestLocation;
        internal double BestScore;
        internal bool HasBest;
        internal bool Feasible;

        /// <summary>
        /// The three arrays are zero-filled with one slot per dimension. HasBest and Feasible start
        /// false and BestScore starts at 0, so a new particle has no usable best yet.
        /// </summary>
        internal Particle(int dimensions, double c1, double c2, double mass)
        {
            C1 = c1;
            C2 = c2;
            Mass = mass;
            Location = new double[dimensions];
            Velocity = new double[dimensions];
            BestLocation = new double[dimensions];
        }
    }

    /// <summary>
    /// The record of a run: the configuration, and an entry every 2 generations (entry 0 is the start).
    /// </summary>
    [Serializable]
    public class HiveMindLogger
    {
        /// <summary>
        /// Entries are preallocated for the window's maximum of 1000 generations, and grown when a run needs more.
        /// </summary>
        const int StartEntries = 1000 / 2 + 1;

        public int CurrentLog;
        public double[,,] Locations;
        public double[,] ParticleScores;
        public double[] BestScores;

        public string FitnessFunction;
        public int FitnessFunctionState;
        public Solution PSO;
        public Solution FineTune;

        public int Number_of_Dimensions;
        public int Number_of_Constants;
        public int Number_of_Particles;
        public double[] limitsmin;
        public double[] limitsmax;
        public double[] Constants;
        public double c1, c2, mass;
        public bool isMaximized;
        public int generationsmax, generations, stallmax, stall;
        public double crowding;
        public HiveMindDefenitions.ConnectionType CT;
        public HiveMindDefenitions.DistributionType DT;

        public HiveMindLogger(HiveMindEngine engine)
        {
            Configure(engine);
            // Locations is indexed [dimension, particle, entry]. For example, 2 dimensions and 20
            // particles give 2 × 20 × 501 doubles, since StartEntries is 1000 / 2 + 1 = 501.
            Locations = new double[Number_of_Dimensions, Number_of_Particles, StartEntries];
            ParticleScores = new double[Number_of_Particles, StartEntries];
            BestScores = new double[StartEntries];
        }

        /// <summary>
        /// The limit and constant arrays are cloned, so later edits on the engine leave the record
        /// unchanged. The c1, c2 and mass values come from the first particle only, so an engine
        /// with no particles throws here.
        /// </summary>
        internal void Configure(HiveMindEngine engine)
        {
            Number_of_Dimensions = engine.Number_of_Dimensions;
            Number_of_Constants = engine.Number_of_Constants;
            Number_of_Particles = engine.Number_of_Particles;
            limitsmin = (double[])engine.LimitsMin.Clone();
            limitsmax = (double[])engine.LimitsMax.Clone();
            Constants = (double[])engine.Constants.Clone();
            c1 = engine.Particles[0].C1;
            c2 = engine.Particles[0].C2;
            mass = engine.Particles[0].Mass;
            isMaximized = engine.IsMaximize;
            generationsmax = engine.Generations;
            stallmax = engine.Stall;
            CT = engine.Connection;
            DT = engine.Distribution;
            FitnessFunction = engine.FitnessFunctionString;
            FitnessFunctionState = engine.Internal;
        }

        /// <summary>
        /// Writes entry number CurrentLog in full, and only then counts it (a window may read while the run goes on).
        /// </summary>
        internal void Write(Particle[] particles, double best)
        {
            int entry = CurrentLog;
            // Growth doubles the capacity: reaching entry 501 makes the arrays 1002 entries long,
            // and entry 1002 makes them 2004.
            if (entry >= BestScores.Length)
            {
                Grow(2 * BestScores.Length);
            }
            // The loop covers particles.Length, so that array must not be longer than
            // Number_of_Particles, or indexing the arrays throws.
            for (int p = 0; p < particles.Length; p++)
            {
                for (int d = 0; d < Number_of_Dimensions; d++)
                {
                    Locations[d, p, entry] = particles[p].Location[d];
                }
                ParticleScores[p, entry] = particles[p].Score;
            }
            BestScores[entry] = best;
            // The barrier keeps the entry's stores from being moved after the counter update, so a
            // reader that sees the new CurrentLog also sees the complete entry.
            System.Threading.Thread.MemoryBarrier();
            CurrentLog = entry + 1;
        }

        /// <summary>
        /// Only the entries below CurrentLog are copied. Write calls this before filling the new
        /// entry, so that entry is not yet counted.
        /// </summary>
        void Grow(int entries)
        {
            double[,,] locations = new double[Number_of_Dimensions, Number_of_Particles, entries];
            double[,] scores = new double[Number_of_Particles, entries];
            double[] best = new double[entries];
            for (int e = 0; e < CurrentLog; e++)
            {
                for (int p = 0; p < Number_of_Particles; p++)
                {
                    for (int d = 0; d < Number_of_Dimensions; d++)
                    {
                        locations[d, p, e] = Locations[d, p, e];
                    }
                    scores[p, e] = ParticleScores[p, e];
                }
                best[e] = BestScores[e];
            }
            // The fields are replaced only after every copy is finished. A reader that already
            // holds the old arrays keeps seeing the old data.
            Locations = locations;
            ParticleScores = scores;
            BestScores = best;
        }
    }
}
