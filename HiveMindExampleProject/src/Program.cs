using System;

using HiveMind;


namespace HiveMindExampleProject
{
    class Program
    {
        HiveMindEngine hmeng;
        // define the limits in each axis
        double[] limitsmin = { -10, -10};
        /// <summary>
        /// Both limit arrays need one entry per dimension, in the same order as the solution
        /// variables.
        /// </summary>
        double[] limitsmax = { 10, 10};

        /// <summary>
        /// Shared handshake between the main thread and engine callbacks; set by Main before each
        /// asynchronous run and cleared by Display_Solution or HandleFineTune.
        /// </summary>
        public static bool waitflag = false;

        static void Main(string[] args)
        {
            Program Prog = new Program();

            Console.WriteLine("Minimizing f(x,y)=x*x+y*y in the term x:[-10,10], y:[-10,10]");

            Console.WriteLine("Solving in this thread:");
            Prog.SolveExternal(true);

            Console.WriteLine("Performing Steepest Descent");
            // Fine tune works on the engine left by the previous solve, so it must follow a solve
            // on the same hmeng.
            Prog.Perform_FineTune(true);


            Console.WriteLine("_____________________________________");
            Console.WriteLine("Solving in another thread:");
            // The flag must be raised before the call, because a fast background solve could clear
            // it before the call returns; setting it afterwards would then spin forever.
            waitflag = true;
            Prog.SolveExternal(false);
            // Polls until a handler clears the flag; the asynchronous Solve returns at once, so
            // without this wait the next step would run before a solution exists.
            while (waitflag)
            {
                System.Threading.Thread.Sleep(100);
            }

            Console.WriteLine("Performing Finetune in another thread:");
            // Raised before starting the background descent for the same reason; HandleFineTune
            // clears it when the result arrives.
            waitflag = true;
            Prog.Perform_FineTune(false);
            while (waitflag)
            {
                System.Threading.Thread.Sleep(100);
            }



            Console.WriteLine("_____________________________________");
            Console.WriteLine("Solving in this thread using an internal fitness function (defined by string):");

            Prog.SolveInternal(true);

            Console.WriteLine("Performing Internal Finetune in this thread:");
            // Runs on the engine created by SolveInternal, refining the string-defined fitness
            // result.
            Prog.Perform_FineTune(true);



            // Keeps the console open until a key is pressed.
            Console.ReadKey(false);

        }


        /// <summary>
        /// Solve the example problem, using an external fintess function.
        /// Demonstrates the common/minimal primitives of the HiveMind problem solving engine.
        /// Steps: Set The relevant defenitions, set the optimization type, initiate solution, and display/use results.
        /// Perform the solution either synchronously or asynchronously
        /// </summary>
        /// <param name="synq">Sync or not sync boolean</param>
        public void SolveExternal(Boolean synq)
        {
            // Each solve builds a fresh engine, replacing the previous one and its event
            // subscriptions; 2 is the dimension count and must match the length of limitsmin and
            // limitsmax.
            hmeng = new HiveMindEngine(30, HiveMindDefenitions.DistributionType.Uniform, 2, limitsmin, limitsmax);
            // 30 being the number of particles used
            // various polling,weighing, learning and stalling factors are defaulted. 

            // firtly set up the constraints
            if (hmeng.ConstraintsTooDense == false)
            {
                // choose connections
                hmeng.DoConnections(HiveMind.HiveMindDefenitions.ConnectionType.Closest); // the closest connections option is useful for high number of dimensions
                hmeng.SetSpeedLimit(0.5);
                // do display solution regarding events
                hmeng.Solution_Found_Event += new HiveMindEngine.Solution_Found(Display_Solution);
                // hmeng.Progress_Update_Event to get progress updates (optimal solution, iteration, crowding factor) - for plots.
                hmeng.Progress_Update_Event += new HiveMindEngine.Progress_Update(UpdateProgressData);
                // hmeng.Finetune_Found_Event to get finetune regurlized solutions when called
                hmeng.Finetune_Found_Event += new HiveMindEngine.Finetune_Found(HandleFineTune);

                // external intialisation.
                hmeng.SetExternal(1);
                // This handler must hand back scores through SetScores, one per particle, in
                // particle order.
                hmeng.CalcFitnessNeeded += new HiveMindEngine.CalcFitness(CalcHiveScores);

                // Possible for non-grouped particles based solutions
                hmeng.SingleCalcFitnessNeeded += new HiveMindEngine.SingleCalcFitness(SingleCalcHiveScore); // set consequetive per-particle fitness calculation 
                                                                                                             // this can be used in some cases, where by nature the fitness fuction is separate


                int MaxGenerations = 500;
                
                int MaxStall = 200;
                if (!synq)
                {
                    // solve using the a-synchronous solve method - at the end the event at the end returns the Solution found
                    hmeng.Solve(MaxGenerations, MaxStall, 0);
                }
                else
                {
                    // solve using the synchronous solve method - use the solution as an out variable.
                    hmeng.SolveSync(MaxGenerations, MaxStall, 0, 30);

                    // Called directly here as well as being subscribed to Solution_Found_Event, so
                    // the result may print more than once if the engine also raises the event on a
                    // synchronous solve.
                    Display_Solution(hmeng.SolutionFound);
                }

            }

        }
        /// <summary>
        /// Solve the example problem, using an internal fintess function.
        /// </summary>
        /// <param name="synq">Sync or not sync boolean</param>
        public void SolveInternal(Boolean synq)
        {
            hmeng = new HiveMindEngine(30, HiveMindDefenitions.DistributionType.Uniform, 2, limitsmin, limitsmax);

            // firtly set up the constraints
            if (hmeng.ConstraintsTooDense == false)
            {
                // choose connections
                hmeng.DoConnections(HiveMind.HiveMindDefenitions.ConnectionType.Closest); // the closest connections option is useful for high number of dimensions
                hmeng.SetSpeedLimit(0.5);
                // do display solution regarding events
                hmeng.Solution_Found_Event += new HiveMindEngine.Solution_Found(Display_Solution);
                // hmeng.Progress_Update_Event to get progress updates (optimal solution, iteration, crowding factor) - for plots.
                hmeng.Progress_Update_Event += new HiveMindEngine.Progress_Update(UpdateProgressData);
                // hmeng.Finetune_Found_Event to get finetune regurlized solutions when called
                hmeng.Finetune_Found_Event += new HiveMindEngine.Finetune_Found(HandleFineTune);

                // internal intialisation (no use of CalcFitness Here)
                hmeng.SetFitnessFunction("[D1]*[D1]+[D2]*[D2]");


                int MaxGenerations = 500;
                int MaxStall = 200;
                if (!synq)
                {
                    // solve using the a-synchronous solve method - at the end the event at the end returns the Solution found
                    hmeng.Solve(MaxGenerations, MaxStall, 0);
                }
                else
                {
                    // solve using the synchronous solve method - use the solution as an out variable.
                    hmeng.SolveSync(MaxGenerations, MaxStall, 0, 30);

                    Display_Solution(hmeng.SolutionFound);
                }


            }
        }

        /// <summary>
        /// Perform finetune on the solution found.
        /// </summary>
        /// <param name="issynq">sync or not sync bool</param>
        public void Perform_FineTune(Boolean issynq)
        {
            // for example doing fine tune using steepest desend
            // tow options exist:
            if (issynq)
            {
                // Also called directly afterwards, so the fine tune result may print twice if the
                // event also fires.
                hmeng.DoSteepestDescentSync(0.001, 100, 5);
                HandleFineTune(hmeng.FineTuneSolution);
            }
            else
            {
                // Returns before completion; the result arrives through Finetune_Found_Event,
                // which also clears waitflag.
                hmeng.DoSteepestDescent(0.001, 100);
            }
        }

        /// <summary>
        /// Display the solution.
        /// </summary>
        /// <param name="S">Solution found</param>
        public void Display_Solution(HiveMind.Solution S)
        {
            // Reads indices 0 and 1, so it needs a solution with two or more variables.
            Console.WriteLine("PSO Solution:  X: " + S.SolutionVariables[0] + "    Y: " + S.SolutionVariables[1] + "   , with minimal value of: " + S.SolutionScore);
            // Clearing the flag here releases the wait loop in Main after an asynchronous solve.
            waitflag = false;
        }

        /// <summary>
        /// To handle progress updates.
        /// </summary>
        public void UpdateProgressData(int currentgeneration, int currentstall, double crowding, double solutionscore)
        {
            // Empty on purpose; progress events are subscribed but ignored.
            ;
        }

        /// <summary>
        /// Single particle calculation of x and y squared.
        /// </summary>
        /// <param name="Locations">x and y locations</param>
        public double SingleCalcHiveScore(double[] Locations)
        {
            // Expects at least two coordinates; fewer would throw IndexOutOfRangeException.
            double X = Locations[0];
            double Y = Locations[1];

            return X * X + Y * Y;

        }

        /// <summary>
        /// To perform calculation of x and y squared.
        /// </summary>
        /// <param name="ParticlesLocations">matrix of x and y for each particle</param>
        /// <param name="NumParticles">number of particles</param>
        /// <param name="NumDimensions">number of dimensions per particle, in this case = 2 (equal to "x" and "y")</param>
        public void CalcHiveScores(double[,] ParticlesLocations, int NumParticles, int NumDimensions)
        {
            // One score per particle; index i must line up with row i of ParticlesLocations.
            Double[] Scores = new Double[NumParticles];


            Double X, Y;
            for (int i = 0; i < NumParticles; i++)
            {
                // Only columns 0 and 1 are read, so this assumes NumDimensions is at least 2.
                X = ParticlesLocations[i, 0];
                Y = ParticlesLocations[i, 1];

                Scores[i] = (X * X + Y * Y);
            }

            // Scores go back through the current hmeng, so this handler relies on hmeng being the
            // engine that raised the event.
            hmeng.SetScores(Scores);
        }

        /// <summary>
        /// To handle the fineTune Solution found.
        /// </summary>
        public void HandleFineTune(HiveMind.Solution S)
        {
            Console.WriteLine("FineTune Solution:  X: " + S.SolutionVariables[0] + "    Y: " + S.SolutionVariables[1] + "   , with minimal value of: " + S.SolutionScore);
            waitflag = false;
        }

    }
}
