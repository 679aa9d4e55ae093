/*
 * Collects an optimization problem from three grids (variables with bounds, named constants,
 * constraint strings) and the Advanced tab, builds a HiveMindEngine from them in doSolve,
 * subscribes to its events and starts a run. The engine callbacks Display_Solution,
 * UpdateProgressData and HandleFineTune only write to fields; the SolveMonitor timer tick reads
 * those fields once a second to refresh the status strip, redraw one of three charts, print
 * results and re-enable the grids. Up to LOGMAXIMUM engine/logger pairs can be kept in memory and
 * restored, and engines can be saved to or loaded from .HMD files. When FitnessFunction equals the
 * fixed sample text, the engine runs in external mode and this form computes moving-target scores
 * itself in CalcHiveScores and SingleCalcHiveScore.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;


using System.Windows.Forms;
using HiveMindLib;

using ChartDirector;

namespace HiveMind
{
    public partial class HiveMindForm : Form
    {
        /// <summary>
        /// Sets the number of memory slots in HMElog/HMLlog. It also sizes the Constraints array
        /// and the mark array in CheckConstraints, so the same value bounds the constraint rows
        /// they hold.
        /// </summary>
        public const int LOGMAXIMUM = 10;
        /// <summary>
        /// The current engine. It is replaced by doSolve, by a restore from memory and by doload,
        /// and NewEngine sets it to null; most handlers test it for null before use.
        /// </summary>
        public HiveMindEngine hmeng;                    // The HiveMind Object
        /// <summary>
        /// Attached to hmeng through hmeng.Log when a run starts or a file is loaded. The chart
        /// methods read CurrentLog, Locations, BestScores and ParticleScores from it.
        /// </summary>
        public HiveMindLogger Logger;                   // The HiveMind Logger


        // Initial Values and Variables
        private double[] limitsmin;
        /// <summary>
        /// limitsmin and limitsmax have 20 slots each, filled by updateGlobalVectors at the index
        /// of the grid row. The whole arrays go to the engine constructor together with NumVars,
        /// which says how many slots are in use.
        /// </summary>
        private double[] limitsmax;

        /// <summary>
        /// Filled by updateGlobalVectors at the grid row index. DisplaySolution,
        /// SteepestDescentEnded, DeSerialize and the chart axis titles look names up by variable
        /// index, so they rely on the most recent update.
        /// </summary>
        private string[] DimensionsNames;          // Names of the dimensions (variables)

        /// <summary>
        /// Rebuilt by updateGlobalVectors from column 0 of dgConstraints and passed to the engine
        /// constructor together with number_of_constraints.
        /// </summary>
        private string[] Constraints = new string[LOGMAXIMUM];                // List of the the constraints

        /// <summary>
        /// Constant values parsed from column 1 of dgConsts. The array keeps its 20 slots and is
        /// sent whole to SetConstants along with Number_of_Consts.
        /// </summary>
        private double[] consts;               // List of constant list

        /// <summary>
        /// Filled alongside consts from column 0 of dgConsts. doSolve reads the names straight from
        /// the grid when it builds constsnames.
        /// </summary>
        private string[] ConstsNames;              // Names of the constants
        /// <summary>
        /// Number of dgConsts rows without the grid's trailing new-row line. It is set by
        /// updateGlobalVectors and reset to 0 by NewEngine, and doSolve sizes constsnames with it.
        /// </summary>
        private int Number_of_Consts;         // Number of constants

        /// <summary>
        /// Set to 1 by the constructor and by NewEngine.
        /// </summary>
        private int curdim;                    // Number of Dimensions
        /// <summary>
        /// Number of dgDimensions rows without the trailing new-row line, as of the last
        /// updateGlobalVectors.
        /// </summary>
        private int TotalDimensionsCount;
        /// <summary>
        /// Number of filled HMElog/HMLlog slots, which is also the index of the next free slot. The
        /// SolutionBox label shows it plus one.
        /// </summary>
        public int CurrentlyLogged;

        // Stored Solutions for Display
        public HiveMindEngine[] HMElog;		   // Logs of HiveMind Objects
        /// <summary>
        /// Holds the logger that was current when the engine at the same HMElog index was stored.
        /// Both arrays and SolutionBox are appended together, so a list index selects matching
        /// entries.
        /// </summary>
        public HiveMindLogger[] HMLlog;		   // Logs of HiveMind Limit Lines

        /// <summary>
        /// Result of the most recent doCheckInputs call. Callers read it immediately afterwards to
        /// choose button state 1 or 0.
        /// </summary>
        public bool InputsAreOK;		       // Legal Inputs?

        /// <summary>
        /// Holds one of three things: an expression for the engine, a Python file name when the
        /// Python option is checked, or the fixed sample text. doSolve, performsSteepestDescent and
        /// InputBox compare it with that sample text to detect external mode.
        /// </summary>
        public string FitnessFunction;

        /// <summary>
        /// Points to the text box of the most recent InputBox dialog. It stays null until the first
        /// dialog is opened, which is why doload tests it before writing.
        /// </summary>
        private TextBox Inputtext;          // This text box is for inputing a fitness function
        /// <summary>
        /// Internal_Form, External_Form and Wizcon_Form come from the last InputBox, or are fresh
        /// unparented radio buttons made by DeSerialize or doload. Their Checked states record the
        /// chosen fitness mode. doSolve reads Wizcon_Form.Checked whenever FitnessFunction is not
        /// the sample text, so one of those methods must have created them first.
        /// </summary>
        private RadioButton Internal_Form;
        private RadioButton External_Form;
        private RadioButton Wizcon_Form;

        /// <summary>
        /// dgConstraints rows without the new-row line, as of the last updateGlobalVectors; passed
        /// to the engine constructor.
        /// </summary>
        private int number_of_constraints;

        /// <summary>
        /// Set by Display_Solution when the engine reports a result, and cleared by doSolve before
        /// a run. The tick clears it after it calls activate_grids, so the grids are re-enabled
        /// once per completion.
        /// </summary>
        public bool Flag_Activate_Grids_Upon_Complete;

        /// <summary>
        /// The solution DisplaySolution prints. It is set by Display_Solution, by the quick-solve
        /// branch of the tick, by a restore and by doload.
        /// </summary>
        public Solution Solution_for_Display;

        /// <summary>
        /// progress_event_generations through progress_event_score hold the latest values passed to
        /// UpdateProgressData. UpdateProgress copies them into the status strip on the timer tick.
        /// </summary>
        public int progress_event_generations;
        public int progress_event_stall;
        public double progress_event_crowding;
        public double progress_event_score;

        /// <summary>
        /// Makes UpdateProgress leave the generation label and bar alone, and makes the tick cycle
        /// the bar as an activity indicator instead.
        /// </summary>
        public bool FineTuneBeingPerformed;            // Boolean flag to determine if fineTune is taking place
        /// <summary>
        /// Set by HandleFineTune and polled by the tick. SteepestDescentEnded clears it after
        /// printing, which stops the tick from calling it again.
        /// </summary>
        public bool FineTuneSolutionFound;             // Boolean flag to determine if fineTune finished successfuly 
        public Solution FineTuneSolution;              // The solution found by FineTune

        /// <summary>
        /// fitnessx and fitnessy hold the moving target's position from the last CalcHiveScores
        /// call. doSolve resets both to 0. displayXYplot draws the target only when one of them is
        /// nonzero, and SingleCalcHiveScore measures distances from them.
        /// </summary>
        private double fitnessx;
        private double fitnessy;

        /// <summary>
        /// Stops the same result from being printed twice: once by the quick-solve branch of the
        /// tick and again by its completion branch.
        /// </summary>
        private bool QuickSolve_SolutionWasDisplayed;

        /// <summary>
        /// has_clicked_exit is set by the Exit menu so FormClosing skips its own prompt.
        /// first_exit_func records that a close has already been confirmed.
        /// </summary>
        private bool has_clicked_exit;
        private bool first_exit_func;

        /// <summary>
        /// Builds the controls, then sets the default bounds, the initial sample fitness text and
        /// the empty memory log. All actions stay disabled until valid grid input arrives.
        /// </summary>
        public HiveMindForm()
        {
            // A setup error is shown in a message box and the form is still created.
            try
            {
                InitializeComponent();
                // Needs the sizes of GraphBox and LogoBox, so it must run after
                // InitializeComponent.
                centerLogoBox();

                // Registers the chart library license code before any chart is created.
                ChartDirector.Chart.setLicenseCode("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX");

                // These five arrays have 20 slots each; CheckVariables and CheckConstants mark at
                // most the same number of rows.
                limitsmin = new double[20];
                limitsmax = new double[20];
                consts = new double[20];
                DimensionsNames = new string[20];
                ConstsNames = new string[20];

                // Resseting variables values
                for (int i = 0; i < 20; i++)
                {
                    // Default bounds of 0 to 100 for every slot. NewEngine restores the same
                    // values.
                    limitsmin[i] = 0;
                    limitsmax[i] = 100;
                }


                // The fitness function
                FitnessFunction = "This is an example for a use of an external fitness function. The function used is minimal square roots for the distance from a moving target coordinate. In order to enter your fitness function, press 'internal'. You may use an external fitness function (not computed by the HiveMind engine), when using the HiveMind dll in your application. note that when using the time-variant fitness function, finetune is disabled.";

                // Default dimension count; NewEngine sets the same value.
                curdim = 1;

                // Empty memory log. CurrentlyLogged 0 means the next store goes into slot 0.
                HMElog = new HiveMindEngine[LOGMAXIMUM];
                HMLlog = new HiveMindLogger[LOGMAXIMUM];
                CurrentlyLogged = 0;

                // State 0 disables Solve, Finetune, Fitness, Store and Restore until an edit or
                // the Default button passes doCheckInputs.
                setButtonsStates(0);

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }


            
        }
        /// <summary>
        /// Empty handler.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs when the form first loads, so the working-directory check happens before any solve.
        /// </summary>
        private void HiveMindForm_Load(object sender, EventArgs e)
        {

            // Prompts for a directory only when the engine reports none.
            CheckWorkingDirectory();
            
        }

        /// <summary>
        /// Treats a null or empty working directory as unset, tells the user why a directory is
        /// needed, then opens the folder picker.
        /// </summary>
        private void CheckWorkingDirectory()
        {
            if (HiveMindEngine.getWorkingDirectory() == null || HiveMindEngine.getWorkingDirectory() == "")
            {
                MessageBox.Show("First, you must set your Working Directory. This directory will be used to store optimization log files and the HiveMind License File.");
                // Passes null sender and args, which setWorkingDirectoryFunc does not read. If the
                // user cancels, the directory stays unset until the next start.
                setWorkingDirectoryFunc(null, null);
            }
        }

        /// <summary>
        /// Empty method.
        /// </summary>
        public void EULAloop()
        {
            
        }



        /// <summary>
        /// Empty handler.
        /// </summary>
        private void toolStripContainer1_BottomToolStripPanel_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void textBox9_TextChanged(object sender, EventArgs e)
        {

        }

        // Performs a new HiveMind solution from users inputs
        private void doSolve(bool donotrun)
        {
            // Any exception while building or starting the engine is shown in a message box. The
            // grids and buttons then keep whatever state they had reached.
            try
            {
                // Cleared so that the result of this run is printed by the tick.
                QuickSolve_SolutionWasDisplayed = false;

                // Shown until the tick copies the engine's own status string over it.
                EngineStatus.Text = "Building Engine";
                
                // Clears the last external target so a new run does not draw a target from the
                // previous one.
                fitnessx = 0;
                fitnessy = 0;

                // Stops the old engine if one exists
                if (hmeng != null)
                {
                    // Asks the previous engine to stop before the field is pointed at a new one.
                    hmeng.StopNow();
                }

                // Results from earlier runs are removed before this run adds its own.
                lstbxResults.Items.Clear();
                //////////////////////
                /// Gathering Information

                int NumVars = dgDimensions.Rows.Count - 1;

                // Particle count, limited by the control to 5 through 30.
                int particles = (int)SelectParticles.Value;  // Number of particles

                // Generation cap of 1 to 1000 and stall cap of 30 to 1000; both are passed to
                // Solve or SolveSync, or stored on the engine when donotrun is set.
                int maxgenerations = (int)SelectGenerations.Value;  // Maximum number of generations allowed
                int maxstall = (int)SelectStall.Value;              // Maximum number of generations with no solution improvement

                // Default values
                HiveMindDefenitions.DistributionType dist = HiveMindDefenitions.DistributionType.Regular;          // Initial distribution
                // Initial values that are overwritten below before any use.
                HiveMindDefenitions.ConnectionType conn = HiveMindDefenitions.ConnectionType.Groups;               // Initial directed graph

                // Read directly from the checkbox; it also selects the colour order in
                // displayXYplot.
                bool maximize = IsMaximize.Checked;                                      // is maximized?
                
                // C1, C2 and mass are converted from decimal to double for the engine constructor.
                double c1 = (double)SelectC1.Value;                                      // C1
                double c2 = (double)SelectC2.Value;                                      // C2
                double mass = (double)SelectMass.Value;                                  // Mass


                // Passed to SetSpeedLimit once the engine exists.
                double SpeedLimit = (double)SelectSpeedLimit.Value;                      // Max speed near the target

                // Random distribution and Ferris connection become the values used when no radio
                // button in a group is checked.
                dist = HiveMindDefenitions.DistributionType.Random;
                conn = HiveMindDefenitions.ConnectionType.Ferris;


                // The distribution radio buttons share panel1, so at most one of them is checked
                // and these two tests cannot both apply.
                if (SelectRandom.Checked) dist = HiveMindDefenitions.DistributionType.Random;
                if (SelectRegular.Checked) dist = HiveMindDefenitions.DistributionType.Regular;

                // The four connection radio buttons share tabPage2, so only one of these
                // assignments takes effect.
                if (SelectRandomConnection.Checked) conn = HiveMindDefenitions.ConnectionType.RandomConnected;
                if (SelectFenris.Checked) conn = HiveMindDefenitions.ConnectionType.Ferris;
                if (SelectFenrisCenter.Checked) conn = HiveMindDefenitions.ConnectionType.Ferris_Center;
                if (SelectGroups.Checked) conn = HiveMindDefenitions.ConnectionType.Groups;

                // NumVars excludes the empty new-row line the grid shows for entry. For example, 3
                // filled rows give a row count of 4, so NumVars is 3.
                string[] variablenames = new string[NumVars];
                int i;

                // Collecting the dimensions' names
                for (i = 0; i < NumVars; i++)
                {
                    // Column 0 holds the variable name. A null cell throws here and the catch
                    // reports it.
                    variablenames[i] = dgDimensions[0, i].Value.ToString();
                }



                // Collecting the constants' names
                string[] constsnames = new string[Number_of_Consts];
                // With no constants, constsnames stays an empty array and the grid is not read.
                if (Number_of_Consts != 0)
                {
                    for (int j = 0; j < Number_of_Consts; j++)
                    {
                        // Constant names come from column 0, in the same row order as consts.
                        constsnames[j] = dgConsts[0, j].Value.ToString();
                    }
                }

                /// Gathering Information End
                ////////////////////////////

                // For other solutions
                Flag_Activate_Grids_Upon_Complete = false;

                /// Preparing the inputs and checking the legallity of some of the user's data.
                doCheckInputs();
                // Refreshes limitsmin, limitsmax, consts and Constraints from the grids so the
                // engine constructor below sees the current values.
                updateGlobalVectors();


                /// Starting the HiveMind Object
                /// Creating the particle vector
                hmeng = new HiveMindEngine(particles, dist, NumVars, limitsmin, limitsmax, maximize, c1, c2, mass, number_of_constraints, Constraints);


                // Creating the directed graph
                

                if (!hmeng.ConstraintsTooDense)
                {
                    
                    // The connection graph and speed settings are applied only when the engine did
                    // not report its constraints as too dense. The same flag blocks the run below.
                    hmeng.DoConnections(conn);
                    // SetSpeedLimit and SetSpeedIncreaseFactor take the Advanced-tab values. The
                    // speed factor is converted from decimal on the spot.
                    hmeng.SetSpeedLimit(SpeedLimit);
                    hmeng.SetSpeedIncreaseFactor((double)SelectSpeedFactor.Value);
                    // Giving the engine the list of the variables names,
                    // Registers events: solution found and progress update.

                    hmeng.SetNames(variablenames);
                    // Subscribes to the new engine on every build. The handlers only store data;
                    // the timer tick turns it into display.
                    hmeng.Solution_Found_Event += new HiveMindEngine.Solution_Found(Display_Solution);
                    hmeng.Progress_Update_Event += new HiveMindEngine.Progress_Update(UpdateProgressData);
                    // Lets Finetune runs started later on this engine report back through
                    // HandleFineTune.
                    hmeng.Finetune_Found_Event += new HiveMindEngine.Finetune_Found(HandleFineTune);

                    // In case External Fitness Function is selected, registers the async call event
                    if (FitnessFunction == "This is an example for a use of an external fitness function. The function used is minimal square roots for the distance from a moving target coordinate. In order to enter your fitness function, press 'internal'. You may use an external fitness function (not computed by the HiveMind engine), when using the HiveMind dll in your application. note that when using the time-variant fitness function, finetune is disabled.")
                    {
                        // Mode 1 is external scoring. The engine gets whole-population scores
                        // through CalcFitnessNeeded, answered by CalcHiveScores calling SetScores,
                        // and single vectors through SingleCalcFitnessNeeded.
                        hmeng.SetExternal(1);
                        hmeng.CalcFitnessNeeded += new HiveMindEngine.CalcFitness(CalcHiveScores);
                        hmeng.SingleCalcFitnessNeeded += new HiveMindEngine.SingleCalcFitness(SingleCalcHiveScore);
                    }
                    else if (Wizcon_Form.Checked)
                    {
                        // Mode 2 is Python: FitnessFunction is passed as the script file name, not
                        // as an expression.
                        hmeng.SetExternal(2);
                        hmeng.SetPythonFileName(FitnessFunction);
                    
                    }
                    else hmeng.SetFitnessFunction(FitnessFunction);

                    // Sending the constants 
                    hmeng.SetConstants(Number_of_Consts, consts);
                    // Names are sent only when at least one constant exists. The values are sent
                    // in either case.
                    if (Number_of_Consts != 0) hmeng.SetCNames(constsnames);


                }

                // Annd finally: Solving!
                if (!donotrun && !hmeng.ConstraintsTooDense)
                {
                    ///Creating Solution Logger
                    Logger = new HiveMindLogger(hmeng);
                    // Linking the logger into the HiveMind Object
                    hmeng.Log(Logger);                
                    
                    // A normal Solve, or SolveSync with the quick-solve time limit (10 to 60 on
                    // the chooser). Both use the same generation and stall caps.
                    if (!Is_QuickSolve.Checked)
                    {
                        hmeng.Solve(maxgenerations, maxstall, 0);
                    }
                    else
                    {
                        hmeng.SolveSync(maxgenerations, maxstall, 0, (int) QuickSolve_TimeLimit_Chooser.Value); 
                    }

                    // Deactivate grids for user during solve
                    dgDimensions.Enabled = false;
                    // The inputs are locked while the engine runs. activate_grids unlocks them
                    // when the tick sees the completion flag.
                    dgConsts.Enabled = false;
                    btnDeafult.Enabled = false;
                    dgConstraints.Enabled = false;
                    // Also disables the action buttons. btnStopNow is not touched by state 0, so
                    // Stop stays usable during the run.
                    setButtonsStates(0);
                    // Creating the timer for monitoring progress bar and plotting graphs.
                    SolveMonitor.Enabled = true;
                }
                else
                {
                    // donotrun path used by dosave: the engine is built but not run, and the caps
                    // are stored on it so the saved file carries them.
                    hmeng.Generations = maxgenerations;
                    hmeng.Stall = maxstall;
                }
            }
            catch (Exception exp)
            {
                // Reports any failure from gathering inputs, building the engine or starting it.
                MessageBox.Show(exp.Message);
            }

        }


        /// <summary>
        /// Exit menu: asks for confirmation, stops the timer and engine, then ends the application.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // MessageBox.Show takes the message text first and the caption second, so "Confirm
                // Exit" is the body and "Are you sure?" the title.
                if (MessageBox.Show("Confirm Exit", "Are you sure?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (hmeng != null)
                    {
                        // The timer is turned off first so no tick redraws from an engine that is
                        // stopping.
                        SolveMonitor.Enabled = false;
                        hmeng.StopNow();
                        // Sets StopMe after StopNow, as NewEngine and FormClosing also do when
                        // giving up an engine.
                        hmeng.StopMe = true;
                    }
                    
                    // Tells FormClosing, which Application.Exit raises, not to ask a second time.
                    has_clicked_exit = true;

                    Application.Exit();

                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Confirms closing unless the Exit menu already did, stops any engine, and cancels the
        /// close when the user answers No.
        /// </summary>
        private void HiveMindForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Becomes true when either the Exit menu or the prompt here has approved the
                // close.
                bool do_exit = false;

                if (has_clicked_exit == true)
                {
                    do_exit = true;
                    // Once set, later FormClosing calls during the same shutdown go through
                    // without a prompt.
                    first_exit_func = true;
                }

                // Prompts only when neither the menu nor an earlier closing call has already
                // confirmed.
                if (has_clicked_exit == false && first_exit_func == false)
                {
                    // Same text/caption order as the Exit menu dialog.
                    DialogResult res = MessageBox.Show("Confirm Exit", "Are you sure?", MessageBoxButtons.YesNo);

                    if (res == DialogResult.Yes)
                    {
                        do_exit = true;
                        first_exit_func = true;
                    }
                }

                if (do_exit)
                {
                    if (hmeng != null)
                    {
                        // Same shutdown order as the Exit menu: timer off, StopNow, then StopMe.
                        SolveMonitor.Enabled = false;
                        hmeng.StopNow();
                        hmeng.StopMe = true;
                    }

                    // Application.Exit raises FormClosing with CloseReason.ApplicationExitCall, so
                    // calling it again from that path is skipped.
                    if (e.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();     // not again from within Application.Exit
                }
                else
                {
                    // Answering No keeps the form open.
                    e.Cancel = true;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        // Called when solution is found
        private void Display_Solution(Solution s)
        {
            // Engine callback. It only stores data for the tick; the null test skips it when
            // NewEngine has already dropped the engine.
            if (hmeng != null)
            {
                // Raised for every completion, including a failed one, so the grids are unlocked
                // either way.
                Flag_Activate_Grids_Upon_Complete = true;
                
                // After a critical fitness error the previously displayed solution is kept instead
                // of the new one.
                if (hmeng.CurrentStatus != "Critical Fitness Function Error.")
                    Solution_for_Display = s;
            }
        }

        // To Activate Grids
        public void activate_grids()
        {        
            // Re-enables the action buttons together with the three grids and the Default button
            // that doSolve disabled.
            setButtonsStates(1);
            
            dgDimensions.Enabled = true;
            dgConsts.Enabled = true;
            btnDeafult.Enabled = true;
            dgConstraints.Enabled = true;
        }

        // Performs the Steepest Descent algorithm on the solution found
        private void performsSteepestDescent()
        {
            try
            {
                // Requires an engine from a solve, a load or a restore; with none, the click does
                // nothing.
                if (hmeng != null)                      // Checking that a solution was either solved or loaded
                {
                    // Finetune is refused in external mode because the sample target moves with
                    // the clock.
                    if (FitnessFunction != "This is an example for a use of an external fitness function. The function used is minimal square roots for the distance from a moving target coordinate. In order to enter your fitness function, press 'internal'. You may use an external fitness function (not computed by the HiveMind engine), when using the HiveMind dll in your application. note that when using the time-variant fitness function, finetune is disabled.")
                    {

                        EngineStatus.Text = "Performing FineTune.";

                        // The bar restarts at its minimum, and the tick then steps it in tenths as
                        // an activity indicator.
                        GenerationProgress.Value = GenerationProgress.Minimum;

                        // From here UpdateProgress stops writing generation progress, and the tick
                        // starts cycling the bar.
                        FineTuneBeingPerformed = true;


                        // This text stays until SteepestDescentEnded replaces it.
                        GenerationLabel.Text = "Performing FineTune";

                        // No real use for real speed limit, it is too small to really affect the speed of the particle
                        double realspeedlimit = Math.Min(hmeng.SpeedLimit, 1);

                        // The speed limit is capped at 1; for example 3 becomes 1 and 0.4 stays
                        // 0.4. The second argument, 200, is passed as is.
                        hmeng.DoSteepestDescent(realspeedlimit, 200);
                        // The timer is needed to poll FineTuneSolutionFound, because
                        // HandleFineTune only sets flags.
                        SolveMonitor.Enabled = true;

                    }
                    else MessageBox.Show("Cannot perform finetune to a time-variant function");


                }



            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        // A method that is called when fineTune result is ready.
        // It stores the new solutions in variables that will be read by the monitor timer.
        public void HandleFineTune(Solution p)
        {
            try
            {
                // Stores the result and raises the flag that the tick polls. doload calls this
                // directly for a saved fine-tune result.
                FineTuneSolution = p;
                FineTuneSolutionFound = true;
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message.ToString());
            }
        }

        // A method that is invoked once FineTune is ended successfully.
        // If an erorr occured during solving it is not invoked.
        public void SteepestDescentEnded()
        {
            try
            {
                // After a critical fitness error nothing is printed and both flags stay as they
                // were.
                if (hmeng.CurrentStatus != "Critical Fitness Function Error.")
                {
                    // Reads the solution HandleFineTune stored.
                    Solution s = FineTuneSolution;
                    
                    // Displaying Result
                    lstbxResults.Items.Add("Steepest Descent Solution, score: " + s.SolutionScore.ToString());

                    // Variable i is labelled with DimensionsNames[i], so names must already be
                    // filled by updateGlobalVectors.
                    for (int i = 0; i < s.NumberofVariables; i++)
                    {
                        lstbxResults.Items.Add("Variable " + (i + 1).ToString() + ", " + DimensionsNames[i] + " : " + s.SolutionVariables[i].ToString());
                    }

                    // Settingup Information
                    GenerationLabel.Text = "FineTune Ended";

                    // Clearing both flags gives generation progress back to UpdateProgress and
                    // stops the tick from printing this result again.
                    FineTuneBeingPerformed = false;
                    // Cleared here, the tick no longer calls this method on later ticks.
                    FineTuneSolutionFound = false;

                    // Switching to results tab.
                    SettingsTab.SelectedIndex = 5;
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message.ToString());
            }
        }
        // This function is executed every second, to update the bottom information panel, the graphs
        // and the status of the algorithm.
        private void SolveMonitor_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms while SolveMonitor is enabled. Its order is: quick-solve display,
            // progress refresh, chart redraw, completion handling, then fine-tune polling.
            try
            {
                // Quick-solve branch: the engine reports a solution before Display_Solution has
                // run, so the result is pulled directly from hmeng and shown once.
                if (hmeng != null && Is_QuickSolve.Checked == true && hmeng.SolutionIsFound == true && QuickSolve_SolutionWasDisplayed == false)
                {
                        // Takes the result straight from the engine instead of waiting for the
                        // Solution_Found event.
                        Solution_for_Display = hmeng.SolutionFound;

                        DisplaySolution();
                        // Progress fields are refreshed from the engine's own counters so the
                        // status strip matches the displayed result.
                        UpdateProgressData(hmeng.currentgen, hmeng.currentstall, hmeng.curcrowding, hmeng.SolutionScore);
                        UpdateProgress();
                        // Prevents the completion branch below from printing the same result
                        // again.
                        QuickSolve_SolutionWasDisplayed = true;
                        activate_grids();
                        // Clears the flag in case Display_Solution already set it, so grids are
                        // not re-enabled a second time.
                        Flag_Activate_Grids_Upon_Complete = false;
                        // Repeats what activate_grids just did to the buttons.
                        setButtonsStates(1);

                }
                // Refreshes the status strip on every tick, whether a solve or a fine-tune is
                // running.
                UpdateProgress();

                // Taking the coordinate of the first and second chart dimensions.
                int dimension1 = ComboDimension1.SelectedIndex;
                // SelectedIndex is -1 when the combos are empty, and the chart methods use these
                // values as logger indices as they are.
                int dimension2 = ComboDimension2.SelectedIndex;     // Second axis

                // Selecting which plot to plot.
                if (SurfaceView.Checked) displayContourPlot(dimension1, dimension2);
                // SurfaceView, MotionView and ConvergenceView are radio buttons in one group box,
                // so only one chart is drawn per tick.
                if (MotionView.Checked) displayXYplot(dimension1, dimension2);
                // The best-score chart does not use the two dimension indices.
                if (ConvergenceView.Checked) displayChart();

                // Activation of grids happens only when a full computation without any errors occures.
                if (Flag_Activate_Grids_Upon_Complete)
                {
                    // Activating the Grids 
                    activate_grids();
                    // Clearing the flag makes grid activation happen once per completion.
                    Flag_Activate_Grids_Upon_Complete = false;

                    // Prints the result here unless the quick-solve branch already did, or the run
                    // ended in a critical fitness error.
                    if (QuickSolve_SolutionWasDisplayed == false && hmeng.CurrentStatus != "Critical Fitness Function Error.")     // Check if a solution was displayed by a quicksolve, or the run failed
                    {
                        // Displaying Solution
                        DisplaySolution();
                        // Stops a later completion tick from printing the same result again.
                        QuickSolve_SolutionWasDisplayed = true;
                    }
                }

                // Updating the progress bar if fineTune is performing

                if (FineTuneBeingPerformed)
                {
                    // Wraps the bar before it would pass its maximum. For example, with Minimum 0
                    // and Maximum 1000 the bar returns to 0 once it reaches 900.
                    if (GenerationProgress.Value >= ( (9 * (GenerationProgress.Maximum - GenerationProgress.Minimum)) / 10))
                        GenerationProgress.Value = GenerationProgress.Minimum;

                    // One tenth of the range: (1000 - 0) / 10 = 100, so the bar climbs 0, 100,
                    // ..., 900 and then wraps.
                    int update_step = GenerationProgress.Maximum - GenerationProgress.Minimum;
                    // Integer division, so a range smaller than 10 gives a step of 0 and the bar
                    // stays put.
                    update_step /= 10;

                    // Advances the activity indicator by one step per tick.
                    GenerationProgress.Value += (update_step);

                    
                }

                // Checking if a fineTune solution is found.

                if (FineTuneSolutionFound)
                {
                    // Prints the fine-tune result on the first tick after HandleFineTune has run.
                    SteepestDescentEnded();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }


        }

        // This functions gets the index of the solution that should be displayed in the grids and the graphs.
        private void DisplaySolution()
        {
            // Appends the score, one line per variable and a blank separator to the Results list,
            // then switches to the Results tab.
            try
            {
                // Displaying Solution
                lstbxResults.Items.Add("Score    " + Solution_for_Display.SolutionScore);


                // NumberofVariables comes from the solution, while the names come from
                // DimensionsNames at the same index.
                for (int i = 0; i < Solution_for_Display.NumberofVariables; i++)
                {
                    lstbxResults.Items.Add("Variable  " + (i + 1) + ",  " + DimensionsNames[i] + ": " + Solution_for_Display.SolutionVariables[i].ToString());
                }

                // A blank line separates this result from later ones in the list.
                lstbxResults.Items.Add("   ");

                // Index 5 is the Results tab, the sixth page added to SettingsTab.
                SettingsTab.SelectedIndex = 5;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        // Progress Update
        public void UpdateProgressData(int curgen, int curstall, double crowding, double tempscore)
        {
            // Engine callback: stores the four values only. UpdateProgress shows them on the next
            // tick.
            progress_event_generations = curgen;
            progress_event_stall = curstall;
            progress_event_crowding = crowding;
            progress_event_score = tempscore;
        }

        // Updates the status toolbar.
        public void UpdateProgress()
        {

            try
            {
                // Shows the current stall count over the engine's stall cap, for example "12/500".
                StallLabel.Text = progress_event_stall + "/" + hmeng.Stall;
                // The format "#,##0.##" groups thousands and keeps up to two decimals, so
                // 12345.678 shows as "12,345.68".
                CrowdingLabel.Text = progress_event_crowding.ToString("#,##0.##");

                // Minimum and Maximum are set before Value because a ProgressBar rejects a value
                // outside its current range.
                GenerationProgress.Minimum = 0;
                GenerationProgress.Maximum = hmeng.Generations;

                // Same format as the crowding label.
                lblScoreFunctionValue.Text = progress_event_score.ToString("#,##0.##");

                // During fine-tune the tick drives the bar and the label holds a fine-tune
                // message, so generation progress is not written.
                if (!FineTuneBeingPerformed)
                {
                    // Shows generations as current/cap, for example "Generations: 120/1000".
                    GenerationLabel.Text = "Generations: " + progress_event_generations + "/" + hmeng.Generations;
                    // Bounded by the Maximum just set from hmeng.Generations.
                    GenerationProgress.Value = progress_event_generations;
                }

                // The engine's status is copied only when it differs from what is shown.
                if (hmeng.CurrentStatus != EngineStatus.Text)
                    EngineStatus.Text = hmeng.CurrentStatus;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        private void label6_Click(object sender, EventArgs e)
        {

        }

        // This function gets the indices of the dimensions of the graph (between 1 and NUMBER_OF_DIMENSION)
        // And Controls the display of the Motion Graph
        private void displayXYplot(int dimension1, int dimension2)
        {
            // Draws one point per particle at its last logged position along the two selected
            // dimensions. Colours follow score rank, with the best particle in white and the
            // external target in dark grey when it is known.
            try
            {
                // Number of logged generations. The latest entry is at index num_of_gen - 1.
                int num_of_gen = Logger.CurrentLog;

                // Preparing the arrays to be displayed on the motion graph
                double[] xcord = new double[hmeng.Number_of_Particles];
                // One x and one y coordinate per particle, indexed by particle number.
                double[] ycord = new double[hmeng.Number_of_Particles];


                int c;
                // Coordinates stay 0 for every particle when no generation has been logged yet.
                for (c = 0; c < hmeng.Number_of_Particles; c++)
                {
                    // Guards the num_of_gen - 1 index below against a logger with no entries.
                    if (num_of_gen != 0)
                    {
                        // Locations is indexed [dimension, particle, generation].
                        xcord[c] = Logger.Locations[dimension1, c, num_of_gen - 1];
                        ycord[c] = Logger.Locations[dimension2, c, num_of_gen - 1];
                    }
                }

                // Processing the data
                XYChart c4 = new XYChart(GraphBox.Width - 30, GraphBox.Height - 30, 0xccccff, 0x000000, 1);
                // The plot area leaves 200 pixels of width and 150 of height for axes, titles and
                // legend. The four-quadrant background uses alternating greys.
                c4.setPlotArea(60, 20, GraphBox.Width - 200, GraphBox.Height - 150, -1, -1, 0x808080, 0xc0c0c0, 0xc0c0c0).set4QBgColor(0xdddddd, 0xeeeeee, 0xdddddd, 0xeeeeee);
                // Draws the axes through the origin, so negative bounds show on both sides.
                c4.setAxisAtOrigin(Chart.XYAxisAtOrigin, 5);

                // Axis titles number dimensions from 1 and add the variable name.
                c4.xAxis().setTitle("Dimension " + (dimension1 + 1).ToString() + ": " + DimensionsNames[dimension1]);
                c4.yAxis().setTitle("Dimension " + (dimension2 + 1).ToString() + ": " + DimensionsNames[dimension2]);
                // Both axes are drawn 2 pixels wide.
                c4.xAxis().setWidth(2);
                c4.yAxis().setWidth(2);

                // Making It Plottable
                double[] px;
                double[] py;
                // One-element arrays that are refilled before each addScatterLayer call, so every
                // particle becomes its own layer.
                px = new double[1];
                py = new double[1];

                // Sorting the scores for further displaying non-best solutions with stronger colors
                double[,] scores = new double[hmeng.Number_of_Particles, 2]; // The scores of all the particles (sorted);
                // A sorted copy of all scores, used to find each particle's rank.
                double[] sortscores = new double[hmeng.Number_of_Particles];

                int a;

                // Row a of scores holds the particle index and its current score.
                for (a = 0; a < hmeng.Number_of_Particles; a++)
                {
                    scores[a, 0] = a;
                    scores[a, 1] = hmeng.Particles[a].Score;
                    sortscores[a] = hmeng.Particles[a].Score;
                }

                // Sorts in ascending order, so rank 0 is the lowest score.
                Array.Sort(sortscores);

                // For each particle prints one point
                for (a = 0; a < hmeng.Number_of_Particles; a++)
                {
                    px[0] = xcord[a];
                    py[0] = ycord[a];

                    // The particle whose index equals Number_of_Best is drawn in white, whatever
                    // its rank.
                    if (a == hmeng.Number_of_Best)
                    {
                        // Best particle - drawn in white
                        c4.addScatterLayer(px, py, "Particle " + a, Chart.PolygonShape(1), 15, 0xffffff);
                    }
                    else
                    {
                        // temp is the rank; it stays -1 only if no sorted score equals the
                        // particle's score.
                        int temp = -1;

                        // The last match is kept, so equal scores share the highest rank among
                        // them. With sorted scores {1, 2, 2, 5}, a particle scoring 2 gets rank 2.
                        for (int j = 0; j < hmeng.Number_of_Particles; j++)
                        {
                            // Exact double comparison against the same values that were copied
                            // into sortscores.
                            if (scores[a, 1] == sortscores[j])
                            {
                                temp = j;
                            }
                        }

                        // If the solutions are maximized, then draw them in color according to their
                        // Score (from bad to good - red, yellow, green)
                        if (hmeng.IsMaximize)
                        {
                            // Ranks are split in thirds with integer division. With 30 particles,
                            // ranks 0 to 9 are red, 10 to 19 yellow and 20 to 29 green when
                            // maximizing.
                            if (temp >= 0 && temp < hmeng.Number_of_Particles / 3)
                            {
                                c4.addScatterLayer(px, py, "Particle " + a, Chart.PolygonShape(1), 15, 0xff3333);
                            }
                            // Middle third: rank from N/3 up to but not including 2N/3.
                            if (temp >= hmeng.Number_of_Particles / 3 && temp < 2 * hmeng.Number_of_Particles / 3)
                            {
                                c4.addScatterLayer(px, py, "Particle " + a, Chart.PolygonShape(1), 15, 0xffff33);
                            }
                            // The upper test of <= N takes in every remaining rank.
                            if (temp >= 2 * hmeng.Number_of_Particles / 3 && temp <= hmeng.Number_of_Particles)
                            {
                                c4.addScatterLayer(px, py, "Particle " + a, Chart.PolygonShape(1), 15, 0x33ff33);
                            }
                        }

                        // If the solutions are minimized, then draw them in color according to their
                        // Score (from good to bad - green, yellow, red)
                        if (!hmeng.IsMaximize)
                        {
                            // When minimizing the colours are reversed: the lowest third of scores
                            // is green and the highest third red.
                            if (temp >= 0 && temp < hmeng.Number_of_Particles / 3)
                            {
                                c4.addScatterLayer(px, py, "Particle " + a, Chart.PolygonShape(1), 15, 0x33ff33);
                            }
                            // Middle third, drawn yellow as in the maximize case.
                            if (temp >= hmeng.Number_of_Particles / 3 && temp < 2 * hmeng.Number_of_Particles / 3)
                            {
                                c4.addScatterLayer(px, py, "Particle " + a, Chart.PolygonShape(1), 15, 0xffff33);
                            }
                            // Highest third of scores, drawn red when minimizing.
                            if (temp >= 2 * hmeng.Number_of_Particles / 3 && temp <= hmeng.Number_of_Particles)
                            {
                                c4.addScatterLayer(px, py, "Particle " + a, Chart.PolygonShape(1), 15, 0xff3333);
                            }
                        }

                    }

                }

                // The fitness function itself drawn on the graph as a dark star, if possible
                if ((fitnessx != 0) || (fitnessy != 0))
                {

                    // The target moves only in coordinates 0 and 1, so it is drawn only when both
                    // chart axes are among those two.
                    if ((dimension1 == 0) || (dimension1 == 1))
                    {
                        // Both axis indices must be 0 or 1 before the target's coordinates are
                        // mapped onto them.
                        if (dimension2 == 0 || dimension2 == 1)
                        {
                        // Maps the target onto the chart axes. For example, dimension1 = 1 and
                        // dimension2 = 0 plot the point at (fitnessy, fitnessx).
                        if (dimension1 == 0) px[0] = fitnessx;
                        if (dimension1 == 1) px[0] = fitnessy;
                        if (dimension2 == 1) py[0] = fitnessy;
                        if (dimension2 == 0) py[0] = fitnessx;



                        // Drawn larger than the particles (22 against 15) in near-black.
                        c4.addScatterLayer(px, py, "running fitness", Chart.PolygonShape(1), 22, 0x222222);
                    }
                }
                }

                // Renders the chart into the viewer control.
                viewer.Image = c4.makeImage();
                // Image map with a hover text template for each point.
                viewer.ImageMap = c4.getHTMLImageMap("clickable", "", "title='[{dataSetName}] Alpha = {x}, Beta = {value}'");
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        // Displays a graph of best score each generation
        private void displayChart()
        {
            try
            {
                // Plots BestScores from index 1 onward, skipping entry 0.
                int num_of_gen = Logger.CurrentLog;

                // One point per logged generation after the first. For example, CurrentLog 5 gives
                // 4 points taken from BestScores[1] to BestScores[4].
                double[] best = new double[num_of_gen - 1];

                string[] gen_num = new string[num_of_gen - 1] ;
                gen_num = new string[num_of_gen - 1];

                for (int i = 0; i < num_of_gen - 1; i++)
                {
                    // Labels are (i + 1) * 2, so the 4 points above are labelled 2, 4, 6 and 8.
                    gen_num[i] = ((i + 1) * 2).ToString();
                    // Offset by one to skip entry 0, as the array size implies.
                    best[i] = Logger.BestScores[i + 1];
                }

                // Procccessing the data
                XYChart c1 = new XYChart(GraphBox.Width - 30, GraphBox.Height - 30);
                // Leaves 100 pixels of width and 150 of height around the plot area.
                c1.setPlotArea(60, 20, GraphBox.Width - 100, GraphBox.Height - 150);
                // A single line through the best score of each plotted generation.
                c1.addLineLayer(best);
                c1.xAxis().setLabels(gen_num);
                // Labels every point by default; past 50 generations only every 50th label is
                // shown.
                c1.xAxis().setLabelStep(1);

                // If there are more than 50 generations healty division of labels
                if (num_of_gen > 50) c1.xAxis().setLabelStep(50);

                // Renders to the viewer with an image map for hover text.
                viewer.Image = c1.makeImage();
                viewer.ImageMap = c1.getHTMLImageMap("clickable", "", "title='Hour {xLabel}: Traffic {value} GBytes'");
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        // This functions gets the number of the dimensions to plot the graph
        // the surface view
        private void displayContourPlot(int dimension1, int dimension2)
        {
            try
            {
                // Uses every logged generation from 1 on, one point per particle per generation,
                // with the particle score as height.
                int num_of_gen = Logger.CurrentLog;

                // Taking the logs into memory, by processing them
                double[] xcord = new double[Math.Max(num_of_gen - 1, 0) * hmeng.Number_of_Particles];
                // Math.Max keeps the array size at 0 when nothing is logged. For example, 30
                // particles and CurrentLog 4 give 3 * 30 = 90 points.
                double[] ycord = new double[Math.Max(num_of_gen - 1, 0) * hmeng.Number_of_Particles];
                double[] zcord = new double[Math.Max(num_of_gen - 1, 0) * hmeng.Number_of_Particles];

                int gen, p;

                // Collecting of data points from the memory
                for (gen = 1; gen < num_of_gen; gen++)
                {
                    // Flat index (gen - 1) * N + p puts the particles of each generation in one
                    // contiguous block.
                    for (p = 0; p < hmeng.Number_of_Particles; p++)
                    {
                        // Bounds check on the flat index before writing.
                        if ((gen - 1) * hmeng.Number_of_Particles + p < xcord.Length)
                        {
                            // Taking the relevant coordinate and the score to plot
                            xcord[(gen - 1) * hmeng.Number_of_Particles + p] = Logger.Locations[dimension1, p, gen];
                            // Generation index gen is used directly, so logged generation 0 is
                            // left out, as in displayChart.
                            ycord[(gen - 1) * hmeng.Number_of_Particles + p] = Logger.Locations[dimension2, p, gen];
                            // ParticleScores is indexed [particle, generation] and becomes the
                            // surface height.
                            zcord[(gen - 1) * hmeng.Number_of_Particles + p] = Logger.ParticleScores[p, gen];
                        }
                    }
                }

                // Processing the Data
                SurfaceChart c = new SurfaceChart(GraphBox.Width - 30, GraphBox.Height - 30);
                // Centres the plot in the box, with width and depth of (GraphBox.Width - 100) / 2
                // and height of half the box height.
                c.setPlotRegion(GraphBox.Width / 2, GraphBox.Height / 2,
					(GraphBox.Width - 100)/2, (GraphBox.Width - 100)/2,
                    (int)(0.5 * GraphBox.Height));

                // Scattered points that the chart fits a surface through.
                c.setData(xcord, ycord, zcord);

                // Interpolation for a more accurate representation
                c.setInterpolation(80, 80);

                // Colour scale placed at (50, 150), 4 pixels wide and 200 long, with the numeric
                // argument 6 passed as given.
                c.setColorAxis(50, 150, 4, 200, 6);

                c.xAxis().setTitle("Dimension " + (dimension1 + 1).ToString() + ": " + DimensionsNames[dimension1], "Arial Bold", 10);
                c.yAxis().setTitle("Dimension " + (dimension2 + 1).ToString() + ": " + DimensionsNames[dimension2], "Arial Bold", 10);
                // The vertical axis shows the particle score.
                c.zAxis().setTitle("Fitness Value", "Arial Bold", 10);

                // No image map is set for the surface chart.
                viewer.Image = c.makeImage();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        private void label13_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Menu counterpart of the toolbar New button; both call NewEngine.
        /// </summary>
        private void newSolutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // NewEngine has its own try/catch, so this catch sees little.
                NewEngine();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        private void SolutionBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Prints Solution_for_Display again through DisplaySolution.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                DisplaySolution();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }


        // This function stores the solution and the limit-line into memory
        private void storeCurrentSolutionInMemory()
        {
            // Stores references to the live engine and logger. Later changes to that engine, such
            // as a Finetune run on it, also appear in the stored slot.
            try
            {
                // Once LOGMAXIMUM slots are filled, further stores are ignored without a message;
                // a null engine is also ignored.
                if (CurrentlyLogged < LOGMAXIMUM && hmeng != null)
                {
                    // Slot CurrentlyLogged receives the engine and the logger current at this
                    // moment.
                    HMElog[CurrentlyLogged] = hmeng;
                    HMLlog[CurrentlyLogged] = Logger;

                    // Changing the selection box to include the name of the solution stored in the memory
                    SolutionBox.Items.Add("Solution " + (CurrentlyLogged + 1).ToString() + "  Score : " + hmeng.SolutionScore.ToString());
                    // Advances to the next free slot.
                    CurrentlyLogged++;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void reStoreSolutionFromMemory()
        {
            // Copies the selected stored engine back into every input control, makes it current,
            // and prints its last solution.
            try
            {
                // Very important statement - doesn't allow the program to happen if the user forget to change the list box
                if (SolutionBox.SelectedIndex >= 0 && SolutionBox.SelectedIndex <= LOGMAXIMUM)
                {

                    // All three grids and the results are cleared before they are refilled from
                    // the stored engine.
                    dgConstraints.Rows.Clear();
                    dgDimensions.Rows.Clear();
                    dgConsts.Rows.Clear();
                    lstbxResults.Items.Clear();

                    // Also the HMElog/HMLlog slot, because store appends to the list and the
                    // arrays together.
                    int idx = SolutionBox.SelectedIndex;

                    
                    // The stored engine becomes current, so Solve, Finetune and save now act on
                    // it.
                    hmeng = HMElog[idx];
                    Logger = HMLlog[idx];
                    // Loads the stored engine's counters into the progress fields so the next
                    // UpdateProgress shows them.
                    UpdateProgressData(hmeng.currentgen, hmeng.currentstall, hmeng.curcrowding, hmeng.SolutionScore);

                    // DataGridView.Rows.Add copies the array's values into new cells, so the same
                    // array can be reused for every row.
                    object[] row = new object[3];

                    // One row per dimension: name, minimum, maximum.
                    for (int i = 0; i < hmeng.Number_of_Dimensions; i++)
                    {
                        // adding a row to the grid
                        row[0] = hmeng.DimensionNames[i];
                        row[1] = hmeng.LimitsMin[i];
                        row[2] = hmeng.LimitsMax[i];
                        dgDimensions.Rows.Add(row);
                    }

                    // Constant rows have two columns: name and value.
                    row = new object[2];



                    // One row per constant: name and value.
                    for (int i = 0; i < hmeng.Number_of_Constants; i++)
                    {
                        // adding a row to the grid
                        row[0] = hmeng.ConstantNames[i];
                        row[1] = hmeng.Constants[i];
                        dgConsts.Rows.Add(row);
                    }

                    // One row per constraint string.
                    for (int i = 0; i < hmeng.Number_of_Constraints; i++)
                    {
                        dgConstraints.Rows.Add(hmeng.Constraints[i]);
                    }

                    // Displaying hmeng inputs in the various grids
                    SelectC1.Value = (decimal)hmeng.Particles[0].C1;
                    SelectC2.Value = (decimal)hmeng.Particles[0].C2;
                    SelectMass.Value = (decimal)hmeng.Particles[0].Mass;
                    // The remaining controls are set from the stored engine's particle count,
                    // speed settings and caps.
                    SelectParticles.Value = hmeng.Number_of_Particles;
                    SelectSpeedLimit.Value = (decimal)hmeng.SpeedLimit;
                    SelectSpeedFactor.Value = (decimal)hmeng.SpeedLimitIncreaseFactor;
                    SelectGenerations.Value = hmeng.Generations;
                    SelectStall.Value = hmeng.Stall;
					
					// Logger can be null when the slot was stored before any run or load assigned
					// it.
					if (Logger != null)
					{
						// State 1 is external mode. External_Form and Inputtext must already exist
						// from an InputBox.
						if (Logger.FitnessFunctionState == 1)
						{
                            External_Form.Checked = true;
                            // The input box and FitnessFunction both take the sample text, which
                            // doSolve recognises as external mode.
                            Inputtext.Text = "This is an example for a use of an external fitness function. The function used is minimal square roots for the distance from a moving target coordinate. In order to enter your fitness function, press 'internal'. You may use an external fitness function (not computed by the HiveMind engine), when using the HiveMind dll in your application. note that when using the time-variant fitness function, finetune is disabled.";
                            FitnessFunction = "This is an example for a use of an external fitness function. The function used is minimal square roots for the distance from a moving target coordinate. In order to enter your fitness function, press 'internal'. You may use an external fitness function (not computed by the HiveMind engine), when using the HiveMind dll in your application. note that when using the time-variant fitness function, finetune is disabled.";
						}
                        else if(Logger.FitnessFunctionState == 2)
                        {
                            // State 2 is Python; the stored text is the script file name.
                            Wizcon_Form.Checked = true;
                            FitnessFunction = Logger.FitnessFunction;
                            // The text box is editable so the file name can be changed.
                            Inputtext.Enabled = true;
                        }
                        else
                        {
                            // Internal mode: the stored expression becomes the fitness function.
                            FitnessFunction = Logger.FitnessFunction;
                            Internal_Form.Checked = true;
                        }
					}

                    // The remaining controls are set from the engine's stored maximize flag,
                    // connection type and distribution type.
                    if (hmeng.IsMaximize) IsMaximize.Checked = true; else IsMaximize.Checked = false;
                    // The Ferris, Ferris_Center, Groups and RandomConnected radios share one
                    // group, so one of these assignments decides the selection.
                    if (hmeng.Connection == HiveMindDefenitions.ConnectionType.Ferris) SelectFenris.Checked = true;
                    if (hmeng.Connection == HiveMindDefenitions.ConnectionType.Ferris_Center) SelectFenrisCenter.Checked = true;
                    if (hmeng.Connection == HiveMindDefenitions.ConnectionType.Groups) SelectGroups.Checked = true;
                    if (hmeng.Connection == HiveMindDefenitions.ConnectionType.RandomConnected) SelectRandomConnection.Checked = true;
                    // Random and Regular share panel1, so setting one unchecks the other.
                    if (hmeng.Distribution == HiveMindDefenitions.DistributionType.Random) SelectRandom.Checked = true;
                    if (hmeng.Distribution == HiveMindDefenitions.DistributionType.Regular) SelectRegular.Checked = true;

                    // Displays the last solution found for these parameters and draws the plot data
                    if (Logger.PSO != null)
                    {
                        // The logger's stored solution is preferred over the engine's.
                        Solution_for_Display = Logger.PSO;
                    }
                    else if (hmeng.SolutionFound != null)
                    {
                        // Falls back to the engine's own result when the logger holds none.
                        Solution_for_Display = hmeng.SolutionFound;
                    }

                    // Prints whichever solution was chosen, or the previous Solution_for_Display
                    // if neither existed.
                    DisplaySolution();

                    if (Logger.FineTune != null)
                    {
                        // Only sets the fine-tune flag; the result is printed on the next tick, if
                        // the timer is running.
                        HandleFineTune(Logger.FineTune);
                    }

                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        // Event Handler calls solve
        private void btnSolve_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides the logo so the chart viewer behind it can be seen.
                LogoBox.Visible = false;
                // false means build the engine and run it.
                doSolve(false);
            }
            catch(Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            
        }
        /// <summary>
        /// Same action as the toolbar Solve button, from the Solve tab.
        /// </summary>
        private void btnSolveFromAction_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides the logo, as the toolbar Solve button does.
                LogoBox.Visible = false; 
                doSolve(false);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        // Diplays the solution that was found
        private void btnShowSolution_Click(object sender, EventArgs e)
        {
            try
            {
                // Prints the current Solution_for_Display again.
                DisplaySolution();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        // Calls steepestdescent
        private void btnSteepestDescent_Click(object sender, EventArgs e)
        {
            try
            {
                // The Solve-tab Finetune button; the toolbar has an equivalent one.
                performsSteepestDescent();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }


        private void btnFineTune_Click(object sender, EventArgs e)
        {
            try
            {
                // Toolbar counterpart of the Solve-tab Finetune button.
                performsSteepestDescent();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        // logs current solution
        private void btnStoreSolutionAction_Click(object sender, EventArgs e)
        {
            try
            {
                // Solve-tab Store button.
                storeCurrentSolutionInMemory();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void btnStoreCurrentSolution_Click(object sender, EventArgs e)
        {
            try
            {
                // Toolbar Store button, same behaviour.
                storeCurrentSolutionInMemory();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }


        private void btnRestoreSolutionFrommemory_Click(object sender, EventArgs e)
        {
            try
            {
                // Solve-tab ReStore button; acts on the SolutionBox selection.
                reStoreSolutionFromMemory();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }


        private void btnRestoreCurrentSolution_Click(object sender, EventArgs e)
        {
            try
            {
                // Toolbar Restore button, same behaviour.
                reStoreSolutionFromMemory();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }


        // Ends the execution of hivemind
        private void btnExit_Click(object sender, EventArgs e)
        {

            // Reuses the Exit menu's confirmation and shutdown steps.
            exitToolStripMenuItem_Click(sender, e);


        }


        // When changes occur in the grid, it activates a check inputs function and if all is well setup the buttons
        private void dgDimensions_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Blank rows are removed first, so a row the user emptied is deleted instead of
                // flagged red.
                CheckVariables();       // Check VARIABLES if asked to delete
                // Validates every grid, then the result picks the button state.
                doCheckInputs();
                if (InputsAreOK)
                {
                    // Valid input enables the actions and pushes the grid values into the arrays
                    // the engine is built from.
                    setButtonsStates(1);
                    // Runs only after a successful check, so updateGlobalVectors parses values
                    // that passed TryParse.
                    updateGlobalVectors();
                }
                else
                {
                    // Invalid input keeps all actions disabled until another edit fixes it.
                    setButtonsStates(0);
                }
            }
            catch(Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        // Checks if the user inputs are legal and informs him otherwise
        private void doCheckInputs()
        {
            // Stops at the first problem it finds, colours that cell, writes a hint to
            // EngineStatus and sets InputsAreOK to false.
            try
            {
                bool convert;
                // temp and temp2 receive the parsed minimum and maximum of the current row for the
                // ordering test.
                double temp = 0;
                double temp2 = 0;

                // If no variables are inserted, there is nothing to check
                if ((dgDimensions.Rows.Count - 1) == 0)
                {
                    // An empty variables grid is invalid, but no cell is coloured and no hint is
                    // shown.
                    InputsAreOK = false;
                    return;
                }

                // Checking Bounderies Inputs
                for (int i = 0; i < dgDimensions.Rows.Count - 1; i++)
                {
                    // A variable without a name is invalid.
                    if (dgDimensions[0, i].Value == null)
                    {
                        // Illegal Inputs
                        EngineStatus.Text = "Check Dimensions' Bounderies";
                        dgDimensions[0, i].Style.BackColor = System.Drawing.Color.Red;
                        InputsAreOK = false;
                        return;
                    }

                    // A name of "", one space or two spaces is rejected; other whitespace-only
                    // names pass this test.
                    if ((dgDimensions[0, i].Value.Equals("")) || dgDimensions[0, i].Value.Equals(" ") || dgDimensions[0, i].Value.Equals("  "))
                    {
                        // Illegal Inputs
                        EngineStatus.Text = "Check Dimensions' Bounderies";
                        dgDimensions[0, i].Style.BackColor = System.Drawing.Color.Red;
                        InputsAreOK = false;
                        return;
                    }

                    // A missing minimum is invalid.
                    if (dgDimensions[1, i].Value == null)
                    {
                        // Illegal Inputs
                        EngineStatus.Text = "Check Dimensions' Bounderies";
                        dgDimensions[1, i].Style.BackColor = System.Drawing.Color.Red;
                        InputsAreOK = false;

                        return;
                    }

                    if (dgDimensions[1, i].Value != null)
                    {
                        // TryParse uses the current culture, so the decimal separator follows the
                        // user's locale.
                        convert = double.TryParse(dgDimensions[1, i].Value.ToString(), out temp);
                        if (!convert)
                        {
                            // Illegal Inputs
                            EngineStatus.Text = "Check Dimensions' Bounderies";
                            // Red marks a value that is not a number.
                            dgDimensions[1, i].Style.BackColor = System.Drawing.Color.Red;
                            InputsAreOK = false;
                            return;
                        }
                        else
                            dgDimensions[1, i].Style.BackColor = System.Drawing.Color.White;
                    }




                    // A missing maximum is invalid.
                    if (dgDimensions[2, i].Value == null)
                    {
                        // Illegal Inputs
                        EngineStatus.Text = "Check Dimensions' Bounderies";
                        dgDimensions[2, i].Style.BackColor = System.Drawing.Color.Red;
                        InputsAreOK = false;

                        return;
                    }

                    if (dgDimensions[2, i].Value != null)
                    {
                        // The maximum is parsed into temp2 and then compared with temp.
                        convert = double.TryParse(dgDimensions[2, i].Value.ToString(), out temp2);
                        if (!convert)
                        {

                            // Illegal Inputs
                            EngineStatus.Text = "Check Dimensions' Bounderies";
                            dgDimensions[2, i].Style.BackColor = System.Drawing.Color.Red;
                            InputsAreOK = false;
                            return;
                        }
                        else
                            dgDimensions[2, i].Style.BackColor = System.Drawing.Color.White;
                    }


                    if (dgDimensions[1, i].Value != null && dgDimensions[2, i].Value != null && dgDimensions[0, i].Value == null)
                    {

                        // Illegal Inputs
                        EngineStatus.Text = "Check Dimensions' Bounderies";
                        dgDimensions[0, i].Style.BackColor = System.Drawing.Color.Red;
                        InputsAreOK = false;
                        return;
                    }

                    // The name cell's earlier red is cleared once the row passes the name and
                    // number checks.
                    dgDimensions[0, i].Style.BackColor = System.Drawing.Color.White;



                    // The minimum must be strictly below the maximum. Min 5 and max 5 fail, and
                    // both cells turn yellow.
                    if (temp >= temp2)
                    {
                        // Ilegal Inputs
                        EngineStatus.Text = "Check Dimensions' Bounderies";
                        // Yellow marks an ordering problem, as opposed to red for a missing or
                        // non-numeric value.
                        dgDimensions[1, i].Style.BackColor = System.Drawing.Color.Yellow;
                        dgDimensions[2, i].Style.BackColor = System.Drawing.Color.Yellow;
                        InputsAreOK = false;
                        return;
                    }

                }
                // Checking Constants - Values

                for (int i = 0; i < dgConsts.Rows.Count - 1; i++)
                {
                    // Constants: a missing value is tested before the name.
                    if (dgConsts[1, i].Value == null)
                    {
                        EngineStatus.Text = "Check Constants";
                        dgConsts[1, i].Style.BackColor = System.Drawing.Color.Red;
                        InputsAreOK = false;
                        return;
                    }

                    // Clears an earlier red mark once the value exists.
                    dgConsts[1, i].Style.BackColor = System.Drawing.Color.White;

                    // Checking Constants-Name
                    if (dgConsts[0, i].Value == null)
                    {
                        // A constant without a name is invalid.
                        EngineStatus.Text = "Check Constants' Names";
                        dgConsts[0, i].Style.BackColor = System.Drawing.Color.Red;
                        InputsAreOK = false;
                        return;
                    }

                    // Clears an earlier red mark on the name.
                    dgConsts[0, i].Style.BackColor = System.Drawing.Color.White;


                    if ((dgConsts[0, i].Value != null) && (dgConsts[0, i].Value != null))
                    {
                        // Constant names of "", one space or three spaces are rejected; the space
                        // counts differ from the variable test.
                        if (dgConsts[0, i].Value.Equals("") || dgConsts[0, i].Value.Equals(" ") || dgConsts[0, i].Value.Equals("   "))
                        {
                            dgConsts[0, i].Style.BackColor = System.Drawing.Color.Red;
                            EngineStatus.Text = "Check Constants' Names";
                            InputsAreOK = false;
                            return;
                        }

                        if (dgConsts[0, i].Value.Equals("") || dgConsts[0, i].Value.Equals(" ") || dgConsts[0, i].Value.Equals("   "))
                        {
                            dgConsts[0, i].Style.BackColor = System.Drawing.Color.Red;
                            EngineStatus.Text = "Check Constants' Names";
                            InputsAreOK = false;
                            return;
                        }


                        // The constant's value must parse as a double.
                        convert = double.TryParse(dgConsts[1, i].Value.ToString(), out temp);
                        if (!convert)
                        {
                            dgConsts[1, i].Style.BackColor = System.Drawing.Color.Red;
                            EngineStatus.Text = "Check Constants";
                            InputsAreOK = false;
                            return;
                        }
                        // Clears an earlier red mark once the value parses.
                        dgConsts[1, i].Style.BackColor = System.Drawing.Color.White;
                    }

                }



                // Reached only when every variable row and constant row passed; constraint strings
                // are not checked here.
                InputsAreOK = true;
            }
            catch (Exception exp)
            {
                // A check that throws leaves InputsAreOK as it was before the call.
                MessageBox.Show(exp.Message);
            }
        }

        // This very important function updates all the important information about:
        // the dimensions names vector
        // the constants vector
        // the dimensions minimal and maximal bounderies
        // the number of dimensions and constants
        private void updateGlobalVectors()
        {
            // Rebuilds the engine inputs from the grids and refills both dimension combos, keeping
            // their selections where still valid.
            try
            {
                // temp1 and temp2 receive parsed values; TryParse sets them to 0 when a cell does
                // not parse.
                double temp1 = 0;
                double temp2 = 0;

                // Fresh arrays, so slots of deleted rows fall back to 0 rather than keeping old
                // bounds or the 0/100 defaults.
                limitsmin = new double[20];
                limitsmax = new double[20];

                // The current selections are saved before the item lists are cleared.
                int DX = ComboDimension1.SelectedIndex;
                int DY = ComboDimension2.SelectedIndex;

                // Both combos are rebuilt from the surviving rows below.
                ComboDimension1.Items.Clear();
                ComboDimension2.Items.Clear();

                // Also visits the new-row line, whose column-2 cell is null, so the test below
                // skips it.
                for (int i = 0; i < dgDimensions.Rows.Count; i++)
                {
                    // A row counts once its maximum cell has a value. A minimum that does not
                    // parse becomes 0.
                    if (dgDimensions[2, i].Value != null)
                    {
                        double.TryParse(dgDimensions[1, i].Value.ToString(), out temp1);
                        double.TryParse(dgDimensions[2, i].Value.ToString(), out temp2);

                        // Stored at the grid row index, so array index i matches row i and
                        // DimensionsNames[i].
                        limitsmin[i] = temp1;
                        limitsmax[i] = temp2;

                        // The name is copied into DimensionsNames and both combos in row order.
                        DimensionsNames[i] = dgDimensions[0, i].Value.ToString();
                        ComboDimension1.Items.Add(DimensionsNames[i]);
                        ComboDimension2.Items.Add(DimensionsNames[i]);
                    }
                }


                // With no previous selection, the X axis defaults to dimension 0 when at least one
                // exists.
                if (DX == -1)
                {
                    if (ComboDimension1.Items.Count > 0)
                        DX = 0;
                }

                // The Y axis defaults to dimension 1 when there are two or more dimensions.
                if ((DY == -1) && (ComboDimension2.Items.Count > 1))
                {
                    DY = 1;
                }
				
				// With a single dimension, Y falls back to dimension 0, so both axes show the same
				// variable.
				if ((DY == -1) && (ComboDimension2.Items.Count > 0))
                {
                    DY = 0;
                }

                // Default settings, that can be changed for better control over the selection.
                if (DX <= (ComboDimension1.Items.Count - 1))
                    ComboDimension1.SelectedIndex = DX;
                else if (ComboDimension1.Items.Count > 0)
                    ComboDimension1.SelectedIndex = 0;
                else
                    ComboDimension1.SelectedIndex = -1;


                // A Y index now past the end, for example 3 after rows drop to 2, resets to 1, or
                // to 0 when only one item is left.
                if (DY <= (ComboDimension2.Items.Count - 1))
                    ComboDimension2.SelectedIndex = DY;
                else if (ComboDimension2.Items.Count > 1)
                    ComboDimension2.SelectedIndex = 1;
				else if (ComboDimension2.Items.Count > 0)
                    ComboDimension2.SelectedIndex = 0;
                else
                    ComboDimension2.SelectedIndex = -1;

                // Sending the constants to the local constants vector
                for (int i = 0; i < dgConsts.Rows.Count - 1; i++)
                {
                    // Parse failures give 0, because TryParse writes 0 on failure.
                    double.TryParse(dgConsts[1, i].Value.ToString(), out temp1);

                    // Slot i matches constants grid row i.
                    consts[i] = temp1;

                    // Convert.ToString turns a null cell into an empty string.
                    ConstsNames[i] = Convert.ToString(dgConsts[0, i].Value);
                }

                // Number of constants and total numbers of dimensions.
                Number_of_Consts = dgConsts.Rows.Count - 1;
                // Excludes the grid's new-row line.
                TotalDimensionsCount = dgDimensions.Rows.Count - 1;

                // A fresh array, so constraints from earlier edits are dropped.
                Constraints = new string[LOGMAXIMUM];

                // Excludes the grid's new-row line.
                number_of_constraints = dgConstraints.Rows.Count - 1;

                for (int i = 0; i < dgConstraints.Rows.Count - 1; i++)
                {
                    // Constraint strings are taken in row order from column 0.
                    Constraints[i] = dgConstraints[0, i].Value.ToString();
                }

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }

        }

        // This function sets up all the important buttons.
        // 0 - everything is disabled
        // 1 - all necessary buttons are enabled
        // 2 - stopnow is disabled, and bottons are in progress mode
        private void setButtonsStates(int iState)
        {
            // State 0 disables the actions, state 1 enables them, and state 2 also disables Stop.
            // Other values change nothing.
            try
            {
                // btnStopNow is not changed by states 0 and 1; only state 2 sets it.
                if (iState == 0)
                {
                    // The toolbar and Solve-tab versions of each action are disabled together.
                    btnSolve.Enabled = false;
                    btnFineTune.Enabled = false;
                    btnFitenss.Enabled = false;
                    btnSteepestDescent.Enabled = false;
                    btnSolveFromAction.Enabled = false;
                    btnShowSolution.Enabled = false;
                    btnStoreSolutionAction.Enabled = false;
                    btnStoreCurrentSolution.Enabled = false;
                    btnRestoreSolutionFrommemory.Enabled = false;
                    btnRestoreCurrentSolution.Enabled = false;
                    // Quick-solve can't be toggled while the actions are locked.
                    Is_QuickSolve.Enabled = false;

                }

                // Re-enables every action, including Finetune and Restore, whether or not an
                // engine or stored solution exists.
                if (iState == 1)
                {
                    // The toolbar and Solve-tab versions of each action are enabled together.
                    btnSolve.Enabled = true;
                    btnFineTune.Enabled = true;
                    btnFitenss.Enabled = true;
                    btnSteepestDescent.Enabled = true;
                    btnSolveFromAction.Enabled = true;
                    btnShowSolution.Enabled = true;
                    btnStoreSolutionAction.Enabled = true;
                    btnStoreCurrentSolution.Enabled = true;
                    btnRestoreSolutionFrommemory.Enabled = true;
                    btnRestoreCurrentSolution.Enabled = true;
                    // Quick-solve can be toggled again.
                    Is_QuickSolve.Enabled = true;

                }

                // Like state 0 but also disables Stop; btnShowSolution keeps whatever state it
                // had.
                if (iState == 2)
                {
                    btnSolve.Enabled = false;
                    btnFineTune.Enabled = false;
                    btnFitenss.Enabled = false;
                    btnSteepestDescent.Enabled = false;
                    btnSolveFromAction.Enabled = false;
                    btnStopNow.Enabled = false;
                    btnStoreSolutionAction.Enabled = false;
                    btnStoreCurrentSolution.Enabled = false;
                    btnRestoreSolutionFrommemory.Enabled = false;
                    btnRestoreCurrentSolution.Enabled = false;
                    Is_QuickSolve.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void enterFitnessFunctionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Menu entry for editing the fitness function.
                EnterFitnessFunction();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        public void EnterFitnessFunction()
        {
            try
            {
                // Edits a local copy, so Cancel leaves FitnessFunction unchanged.
                string LocaleFitnessFunction = FitnessFunction;

                if (InputBox("Fitness Function", "Enter Fitness Function to Optimize:", ref LocaleFitnessFunction) == DialogResult.OK)
                {
                    // Only OK commits the text.
                    FitnessFunction = LocaleFitnessFunction;

                    if (hmeng != null)
                    {
                        // An existing engine gets the new text immediately; a new engine gets it
                        // at the next doSolve.
                        hmeng.SetFitnessFunction(FitnessFunction);
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void btnFitenss_Click(object sender, EventArgs e)
        {
            try
            {
                // Toolbar counterpart of the Fitness Function menu entry.
                EnterFitnessFunction();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        // Inputbox that is used for entering the fitness function
        public DialogResult InputBox(string title, string promptText, ref string value)
        {
            // Builds a modal dialog with a multiline text box and Internal, External and Python
            // radio buttons. It returns OK or Cancel and writes the text back through value.
            try
            {
                Form form = new Form();
                Label label = new Label();

                TextBox textBox = new TextBox();
                // Exposes the dialog's text box to setFitnessBox and to the branches below before
                // the dialog opens.
                Inputtext = textBox;

                Button buttonOk = new Button();
                Button buttonCancel = new Button();

                // rb1, rb2 and rb3 become Internal_Form, External_Form and Wizcon_Form below, so
                // later code can see which mode was chosen.
                RadioButton rb1 = new RadioButton();
                RadioButton rb2 = new RadioButton();
                RadioButton rb3 = new RadioButton();

                // Activation of the radio buttons - internal or external fitness function
                if (value == "This is an example for a use of an external fitness function. The function used is minimal square roots for the distance from a moving target coordinate. In order to enter your fitness function, press 'internal'. You may use an external fitness function (not computed by the HiveMind engine), when using the HiveMind dll in your application. note that when using the time-variant fitness function, finetune is disabled.")
                {
                    // The sample text selects External: the box shows that text and is locked.
                    rb2.Checked = true;
                    Inputtext.Text = "This is an example for a use of an external fitness function. The function used is minimal square roots for the distance from a moving target coordinate. In order to enter your fitness function, press 'internal'. You may use an external fitness function (not computed by the HiveMind engine), when using the HiveMind dll in your application. note that when using the time-variant fitness function, finetune is disabled.";
                    // Locked because external scoring ignores the text.
                    Inputtext.Enabled = false;
                }

                else if(Wizcon_Form.Checked)
                {
                    // Python stays selected if it was chosen in the previous dialog; Wizcon_Form
                    // still points to that dialog's button at this moment.
                    rb3.Checked = true;
                    Inputtext.Text = value;
                    // Editable so the Python file name can be changed.
                    Inputtext.Enabled = true;
                }
                else
                {
                    // Otherwise the text is treated as an internal expression.
                    rb1.Checked = true;
                    Inputtext.Text = value;
                    Inputtext.Enabled = true;
                }

                // The fields are repointed after the previous dialog's state has been read.
                Internal_Form = rb1;
                External_Form = rb2;
                Wizcon_Form = rb3;

                form.Text = title;
                label.Text = promptText;
                // textBox and Inputtext are the same control, so this sets its text to value once
                // more; in the External branch value is the sample text.
                textBox.Text = value;

                // Labels for the three fitness modes.
                rb1.Text = "Internal";
                rb2.Text = "External";
                rb3.Text = "Python";

                buttonOk.Text = "OK";
                buttonCancel.Text = "Cancel";
                // A button with a DialogResult closes the modal dialog with that result.
                buttonOk.DialogResult = DialogResult.OK;
                buttonCancel.DialogResult = DialogResult.Cancel;

                // Handlers are attached after the initial Checked assignments, so opening the
                // dialog does not overwrite the text with a template.
                rb1.CheckedChanged += new EventHandler(setFitnessBox);
                rb2.CheckedChanged += new EventHandler(setFitnessBox);
                rb3.CheckedChanged += new EventHandler(setFitnessBox);

                // Fixed layout: the text box is 780 wide and the radio buttons sit in a row below
                // it.
                label.SetBounds(9, 20, 372, 13);
                textBox.Multiline = true;
                textBox.WordWrap = true;
                // A multiline 780x150 box for long expressions.
                textBox.SetBounds(12, 36, 780, 150);
                buttonOk.SetBounds(335, 245, 91, 28);
                buttonCancel.SetBounds(560, 245, 91, 28);
                // The three radio buttons sit side by side at 100-pixel spacing.
                rb1.SetBounds(150, 200, 100, 30);
                rb2.SetBounds(250, 200, 100, 30);
                rb3.SetBounds(350, 200, 100, 30);

                label.AutoSize = true;
                // Adds right anchoring to the text box.
                textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
                // Both buttons stay at the bottom right when the dialog is resized.
                buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                // Starts at 800x300 before the width is recalculated from the label.
                form.ClientSize = new System.Drawing.Size(800, 300);
                form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel, rb1, rb2, rb3 });

                // The width becomes 600 or the label's right edge plus 10, whichever is larger;
                // the height is kept.
                form.ClientSize = new System.Drawing.Size(Math.Max(600, label.Right + 10), form.ClientSize.Height);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                // Enter triggers OK and Esc triggers Cancel.
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;

                // Blocks until OK, Cancel or the close box.
                DialogResult dialogResult = form.ShowDialog();
                // The text is copied back even on Cancel; EnterFitnessFunction commits it only
                // when the result is OK.
                value = textBox.Text;
                // The text box object stays reachable through Inputtext after the dialog is
                // disposed.
                form.Dispose();

                return dialogResult;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                // A failure is reported as Cancel so the caller does not commit.
                return DialogResult.Cancel;
            }
        }


        // Form for inputing new fitness function
        public void setFitnessBox(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked and for the one being checked.
            // Both calls read the final states, so the outcome is the same.
            try
            {
                // Internal mode: an editable box with a two-variable template.
                if (Internal_Form.Checked == true)
                {
                    Inputtext.Enabled = true;
                    // Sample expression using the [D1] and [D2] variable syntax.
                    Inputtext.Text = "Pow([D1],2)+Pow([D2],2)";
                }
                else if (External_Form.Checked == true)
                {
                    // External mode: the box is locked to the sample text.
                    Inputtext.Enabled = false;
                    // The exact sample text, so the doSolve comparison selects external mode.
                    Inputtext.Text = "This is an example for a use of an external fitness function. The function used is minimal square roots for the distance from a moving target coordinate. In order to enter your fitness function, press 'internal'. You may use an external fitness function (not computed by the HiveMind engine), when using the HiveMind dll in your application. note that when using the time-variant fitness function, finetune is disabled.";
                }
                else
                {
                    // Python mode: an editable box whose text becomes the script file name.
                    Inputtext.Enabled = true;
                    // The dialog starts from this text when Python is chosen.
                    Inputtext.Text = "Python";
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void dgDimensions_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Actions are locked while a cell is being edited; the matching CellEndEdit
                // decides whether to enable them again.
                setButtonsStates(0);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void btnDeafult_Click(object sender, EventArgs e)
        {
            // Holds the three cell values of one generated row and is reused for every row.
            string[] row_to_add = new string[3];
            try
            {
                // Replaces every existing variable row.
                dgDimensions.Rows.Clear();

                // Generating the defaults inputs
                for (int i = 1; i <= ncDimensions.Value; i++)
                {
                    // Rows run X1..Xn from -range to +range. With 3 dimensions and range 10, the
                    // rows are X1, X2 and X3, each from -10 to 10.
                    row_to_add[0] = "X" + i.ToString();
                    // Negates the decimal range value for the minimum.
                    row_to_add[1] = (ncRang.Value * -1).ToString();
                    row_to_add[2] = (ncRang.Value).ToString();

                    // The cast passes the array as the row values, one element per column.
                    dgDimensions.Rows.Add((object[])row_to_add);

                }

                // Generated rows go through the same check as hand edits.
                doCheckInputs();
                if (InputsAreOK)
                {
                    // Valid generated rows enable the actions and update the engine inputs.
                    setButtonsStates(1);
                    updateGlobalVectors();
                }
                else
                {
                    // Invalid generated rows keep the actions disabled.
                    setButtonsStates(0);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void btnStopNow_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks the current engine to stop. The timer keeps running, so the tick still
                // picks up what the engine reports.
                if (hmeng != null)
                    hmeng.StopNow();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void dgConsts_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Locks the actions while a constant is edited.
                setButtonsStates(0);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        // In case the user requests to delete rows - delete them
        // Checks the legallity of the inputs
        private void dgConsts_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Removes blank constant rows, then validates.
                CheckConstants();
                doCheckInputs();
                // Also runs the variable handler, which repeats blank-row removal and validation.
                // The decision below then uses the final InputsAreOK.
                dgDimensions_CellEndEdit(sender, e);
                // The final InputsAreOK decides the button state.
                if (InputsAreOK)
                {
                    // Valid input enables the actions and refreshes the engine inputs.
                    setButtonsStates(1);
                    updateGlobalVectors();
                }
                else
                {
                    // Invalid input keeps the actions disabled.
                    setButtonsStates(0);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        // This is a function that is send to the HiveMind object as an asynchronic function for calculating all the scores of interest when external fitness function is selected.
        public void CalcHiveScores(double[,] particles, int numparticles, int numdimensions)
        {
            // External scoring for the whole swarm: each score is the squared distance to a target
            // that moves on a circle of radius 30 with the clock. The scores go back through
            // SetScores.
            try
            {
                // cur accumulates the squared distance of one particle.
                double cur = 0;
                // One score per particle, sent to the engine in particle order.
                double[] scores = new double[numparticles];

                //  The Following is an example:
                //      of a fitness function for a moving target

                // The running fitness function
                double current_time = System.DateTime.Now.Second;

                // Seconds become a fraction of a minute. Second is a whole number from 0 to 59, so
                // the target jumps once per second.
                current_time /= 60;
                // The fraction becomes an angle in radians.
                current_time = current_time * 2 * Math.PI;
                // Three turns per minute, so each second moves the target 18 degrees. At second
                // 10: 10 / 60 * 2π * 3 = π, so the target sits at (-30, 0).
                current_time *= 3;

                // Radius of the circle the target follows.
                double radius = 30;

                // For graphs
                fitnessx = radius * Math.Cos(current_time);
                // The target position is stored for the motion chart and for SingleCalcHiveScore.
                fitnessy = radius * Math.Sin(current_time);

                // Calculating the distance
                for (int i = 0; i < numparticles; i++)
                {
                    // Reset for each particle.
                    cur = 0;

                    // Coordinate 0 is measured against the target's x, coordinate 1 against its y,
                    // and any further coordinate against 0.
                    for (int j = 0; j < numdimensions; j++)
                    {
                        // Squared distance along x.
                        if (j == 0)
                        {
                            cur += Math.Pow((particles[i, j] - radius * Math.Cos(current_time)), 2);
                        }
                        else if (j == 1)
                        {
                            // Squared distance along y.
                            cur += Math.Pow((particles[i, j] - radius * Math.Sin(current_time)), 2);
                        }
                        else
                        {
                            // Higher dimensions add their square, pulling them toward 0.
                            cur += particles[i, j] * particles[i, j];
                        }
                    }
                    // The squared distance, with no square root. A particle at (-27, 4) when the
                    // target is at (-30, 0) scores 9 + 16 = 25.
                    scores[i] = cur;
                }

                // Sending the answer back to the HiveMindEngine.
                hmeng.SetScores(scores);
            }
            catch (Exception exp)
            {
                // Errors are shown in a message box.
                MessageBox.Show(exp.Message);
            }
        }

        // This function is called when finetune is being performed.
        // This time the act is performed synchronically.
        public double SingleCalcHiveScore(double[] vector)
        {
            //  The Following is an copy of the previous example

            // The running fitness function
            double cur = 0;
            // Same formula as CalcHiveScores, but measured against the last stored target instead
            // of the clock, so repeated calls see one fixed target. Before any CalcHiveScores call
            // the target is (0, 0), as set by doSolve.
            for (int j = 0; j < vector.Length; j++)
            {
                // Squared distance along x from the stored target.
                if (j == 0)
                {
                    cur += Math.Pow((vector[j] - fitnessx), 2);
                }
                else if (j == 1)
                {
                    // Squared distance along y from the stored target.
                    cur += Math.Pow((vector[j] - fitnessy), 2);
                }
                else
                {
                    // Higher dimensions add their square, as in CalcHiveScores.
                    cur += vector[j] * vector[j];
                }
            }

            // Sending the answer back to the HiveMindEngine.
            return cur;

        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        private void SolutionBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        private void btnNewSolution_Click(object sender, EventArgs e)
        {
            try
            {
                // Toolbar counterpart of New Solution in the menu.
                NewEngine();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void NewEngine()
        {
            // Returns the inputs to a blank problem, drops the current engine and stops the timer.
            // The memory log and SolutionBox are kept.
            try
            {
                // Resetting All Input and Controlers
                SelectParticles.Value = SelectParticles.Maximum;
                // Particles, generations and stall go to their control maximums, and C1, C2 and
                // mass to their minimums; these differ from the control defaults.
                SelectGenerations.Value = SelectGenerations.Maximum; ;
                SelectStall.Value = SelectStall.Maximum; ;
                SelectC1.Value = SelectC1.Minimum;
                SelectC2.Value = SelectC2.Minimum; ;
                SelectMass.Value = SelectMass.Minimum; ;
                // Random distribution and Ferris connection, the same fallbacks doSolve uses.
                SelectRandom.Checked = true;

                SelectFenris.Checked = true;

                // Minimize by default.
                IsMaximize.Checked = false;
                // All three grids are emptied, so the user must enter or generate variables again.
                dgDimensions.Rows.Clear();
                dgConsts.Rows.Clear();

                dgConstraints.Rows.Clear();

                // Counters are cleared along with the grids.
                curdim = 0;

                Number_of_Consts = 0;

                TotalDimensionsCount = 0;

                // Both combos are emptied, so the chart axes have no selection until variables are
                // entered.
                ComboDimension1.Items.Clear();
                ComboDimension2.Items.Clear();

                // Earlier results are cleared from the Results list.
                lstbxResults.Items.Clear();


                // Resseting variables values
                for (int i = 0; i < 20; i++)
                {
                    // Same 0 to 100 defaults the constructor sets.
                    limitsmin[i] = 0;
                    limitsmax[i] = 100;
                }
                // Same value the constructor sets.
                curdim = 1;


                if (hmeng != null)
                {
                    // Sets StopMe on the old engine before dropping the reference.
                    hmeng.StopMe = true;
                }

                // With the field null, other handlers skip their engine work.
                hmeng = null;
                // Stops the tick, which reads hmeng.
                SolveMonitor.Enabled = false;
                // Locks the actions until new variables pass the check.
                setButtonsStates(0);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        private void MotionView_CheckedChanged(object sender, EventArgs e)
        {

        }

        // direct Serialize of SolutionLog to binary FILE 
        public void Serialize()
        {
            // Declared outside try so the finally block can close it.
            Stream fStream = null;
            try
            {
                // BinaryFormatter writes the whole object graph reachable from Logger.
                IFormatter formatter = new BinaryFormatter();
                // A relative path, so the file lands in the process's current directory.
                // FileMode.Create overwrites an existing file.
                fStream = new FileStream(@"HiveMindTemp2.dat", FileMode.Create, FileAccess.Write, FileShare.None);
                // The serialized object is the logger, not the engine.
                formatter.Serialize(fStream, Logger);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                // Closes the file even when serialization throws.
                if (fStream != null)
                    fStream.Close();
            }

        }

        // De-Serialize from BINARY file to SolutionLog
        public void DeSerialize()
        {
            // Declared outside try so the finally block can close it.
            Stream fStream = null;
            try
            {
                IFormatter formatter = new BinaryFormatter();
                // Reads the same relative file Serialize writes.
                fStream = new FileStream("HiveMindTemp2.dat", FileMode.Open, FileAccess.Read, FileShare.None);
                // The cast fails if the file holds another type; the catch reports it.
                Logger = (HiveMindLogger)formatter.Deserialize(fStream);

                // UpdateProgress reads hmeng, not the logger just read.
                UpdateProgress();

                // Displaying the data in the grids

                dgDimensions.Rows.Clear();

                // Rows get only minimum and maximum; the name column stays empty.
                for (int i = 0; i < Logger.Number_of_Dimensions; i++)
                {
                    // adding a row to the grid
                    dgDimensions.Rows.Add(1);
                    // Column 1 is the minimum and column 2 the maximum, as in the variables grid.
                    dgDimensions[1, i].Value = Logger.limitsmin[i];
                    dgDimensions[2, i].Value = Logger.limitsmax[i];
                }


                // The constants grid is refilled from the logger.
                dgConsts.Rows.Clear();

                for (int i = 0; i < Logger.Number_of_Constants; i++)
                {
                    // adding a row to the grid
                    dgConsts.Rows.Add(1);
                    // Only the value column is filled; the name column stays empty.
                    dgConsts[1, i].Value = Logger.Constants[i];
                }

                // A NumericUpDown rejects a value outside its range with an exception.
                SelectC1.Value = (decimal)Logger.c1;
                SelectC2.Value = (decimal)Logger.c2;
                SelectMass.Value = (decimal)Logger.mass;
                IsMaximize.Checked = Logger.isMaximized;


                // Generations, stall and particle count are restored through the same
                // range-checked controls.
                SelectGenerations.Value = (decimal)Logger.generationsmax;
                SelectStall.Value = (decimal)Logger.stallmax;
                SelectParticles.Value = (decimal)Logger.Number_of_Particles;

                // The fitness text is taken from the logger.
                FitnessFunction = Logger.FitnessFunction;

                // Fresh radio buttons outside any dialog; they only record the mode for doSolve
                // and the next InputBox.
                Internal_Form = new RadioButton();
                External_Form = new RadioButton();
                Wizcon_Form = new RadioButton();

                // 0 is internal, 1 external and 2 Python.
                if (Logger.FitnessFunctionState == 0)
                    Internal_Form.Checked = true;
                if (Logger.FitnessFunctionState == 1)
                    External_Form.Checked = true;
                if (Logger.FitnessFunctionState == 2)
                    Wizcon_Form.Checked = true;



                // Sets the connection radio that matches the logger's stored type.
                if (Logger.CT == HiveMindDefenitions.ConnectionType.Ferris) SelectFenris.Checked = true;
                if (Logger.CT == HiveMindDefenitions.ConnectionType.Ferris_Center) SelectFenrisCenter.Checked = true;
                if (Logger.CT == HiveMindDefenitions.ConnectionType.Groups) SelectGroups.Checked = true;
                if (Logger.CT == HiveMindDefenitions.ConnectionType.RandomConnected) SelectRandomConnection.Checked = true;
                // Sets the distribution radio that matches the logger's stored type.
                if (Logger.DT == HiveMindDefenitions.DistributionType.Random) SelectRandom.Checked = true;
                if (Logger.DT == HiveMindDefenitions.DistributionType.Regular) SelectRegular.Checked = true;

                // Results are rebuilt from the logger.
                lstbxResults.Items.Clear();
                // 0 prints the expression, 1 "external", and 2 a fixed label.
                if (Logger.FitnessFunctionState == 0)
                    lstbxResults.Items.Add("Function Optimized: " + Logger.FitnessFunction);
				if (Logger.FitnessFunctionState == 1)
					lstbxResults.Items.Add("Function Optimized: external");
                if (Logger.FitnessFunctionState == 2)
					lstbxResults.Items.Add("Function Optimized: Wizcon");
                // Requires Logger.PSO to be set; otherwise the catch reports the error.
                lstbxResults.Items.Add("Score    " + Logger.PSO.SolutionScore);

                for (int i = 0; i < Logger.Number_of_Dimensions; i++)
                {
                    // Names come from DimensionsNames as last filled by updateGlobalVectors, not
                    // from the logger.
                    lstbxResults.Items.Add("Variable  " + (i + 1) + ",  " + DimensionsNames[i] + ": " + Logger.PSO.SolutionVariables[i].ToString());
                }
                lstbxResults.Items.Add("   ");
                // Fine-tune results are listed after the main solution when the logger has them.
                if (Logger.FineTune != null)
                {
                    lstbxResults.Items.Add("FineTune Results   ");
                    lstbxResults.Items.Add("Score    " + Logger.FineTune.SolutionScore);

                    for (int i = 0; i < Logger.Number_of_Dimensions; i++)
                    {
                        lstbxResults.Items.Add("Variable  " + (i + 1) + ",  " + DimensionsNames[i] + ": " + Logger.FineTune.SolutionVariables[i].ToString());
                    }
                    lstbxResults.Items.Add("   ");
                }

                // Redraws with the current axis selections.
                int dimension1 = ComboDimension1.SelectedIndex;
                int dimension2 = ComboDimension2.SelectedIndex;     // Second axis

                // Selecting which plot to plot.
                if (SurfaceView.Checked) displayContourPlot(dimension1, dimension2);
                if (MotionView.Checked) displayXYplot(dimension1, dimension2);
                if (ConvergenceView.Checked) displayChart();


                // Stopping the timer keeps the loaded display from being overwritten by the tick.
                SolveMonitor.Enabled = false;

                // Displaying Progress
                GenerationLabel.Text = "Generations: " + Logger.generations + "/" + Logger.generationsmax;
                // Stall count over stall cap, taken from the logger.
                StallLabel.Text = Logger.stall + "/" + Logger.stallmax; ;
                // Crowding shown with the "###,###.##" format.
                CrowdingLabel.Text = Logger.crowding.ToString("###,###.##"); ;

                // Minimum and Maximum are set before Value, as in UpdateProgress.
                GenerationProgress.Minimum = 0;
                GenerationProgress.Maximum = Logger.generationsmax;
                GenerationProgress.Value = Logger.generations;

                // Score shown with the same format as crowding.
                lblScoreFunctionValue.Text = Logger.PSO.SolutionScore.ToString("###,###.##");
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                if (fStream != null)
                    fStream.Close();
            }
        }


        // For Save Buttons
        private void SaveSolutionToFile_Click(object sender, EventArgs e)
        {
            // Toolbar Save; the menu entry calls the same method.
            dosave();
        }
        private void dosave()
        {
            // Blank rows in all three grids are removed before validation.
            CheckVariables();
            CheckConstants();
            CheckConstraints();
            doCheckInputs();

            // Valid input refreshes the engine inputs used by the optional build below.
            if (InputsAreOK)
            {
                setButtonsStates(1);
                // Refreshes the arrays before any engine is built.
                updateGlobalVectors();
            }
            else
            {
                // Invalid input locks the actions, which also blocks the build below.
                setButtonsStates(0);
            }

            // btnSolve.Enabled stands for the last check passing. With no engine yet, one is built
            // without running so there is something to save.
            if (hmeng == null && btnSolve.Enabled)
            {
                // true means build but do not run.
                doSolve(true);
            }

            // Nothing is saved while there is no engine.
            if (hmeng != null)
            {

                SaveFileDialog fd = new SaveFileDialog();
                // The same filter as doload, so saved files show up there.
                fd.Filter = "HiveMind Data|*.HMD";
                fd.Title = "Save Configuration and Results to File";
                // The result is not checked. On cancel FileName stays empty and the save below is
                // skipped.
                fd.ShowDialog();
                if (fd.FileName != "")
                {
                    // The engine writes the file itself.
                    hmeng.Save_HiveMind_to_File(fd.FileName);
                }
            }
        }
        // For Load Buttons
        private void btnLoadSolutionFromFile_Click(object sender, EventArgs e)
        {
            // Toolbar Load; the menu entry calls the same method.
            doload();
        }
        private void doload()
        {
            // The timer and the current engine are stopped before the file dialog opens.
            SolveMonitor.Stop();
            if (hmeng != null)
            {
                // Asks the current engine to stop before it is replaced.
                hmeng.StopNow();
            }

            OpenFileDialog fd = new OpenFileDialog();
            // The same filter as dosave.
            fd.Filter = "HiveMind Data|*.HMD";
            fd.Title = "Load Configuration and Results from File";
            // The result is not checked. An empty FileName after cancel skips the load.
            fd.ShowDialog();



            // The rest runs only when a file was chosen.
            if (fd.FileName != "")
            {
                // Builds the engine from the chosen file.
                hmeng = new HiveMindEngine(fd.FileName);


                // All grids and the results are refilled from the loaded engine.
                dgConstraints.Rows.Clear();
                dgDimensions.Rows.Clear();
                dgConsts.Rows.Clear();

                lstbxResults.Items.Clear();

                int idx = SolutionBox.SelectedIndex;

                // Reused for each row, since Rows.Add copies the values.
                object[] row = new object[3];

                // One row per dimension: name, minimum, maximum.
                for (int i = 0; i < hmeng.Number_of_Dimensions; i++)
                {
                    // adding a row to the grid
                    row[0] = hmeng.DimensionNames[i];
                    row[1] = hmeng.LimitsMin[i];
                    row[2] = hmeng.LimitsMax[i];
                    dgDimensions.Rows.Add(row);
                }

                // Constant rows have two columns.
                row = new object[2];



                // One row per constant: name and value.
                for (int i = 0; i < hmeng.Number_of_Constants; i++)
                {
                    // adding a row to the grid
                    row[0] = hmeng.ConstantNames[i];
                    row[1] = hmeng.Constants[i];
                    dgConsts.Rows.Add(row);
                }

                // One row per constraint string.
                for (int i = 0; i < hmeng.Number_of_Constraints; i++)
                {
                    dgConstraints.Rows.Add(hmeng.Constraints[i]);
                }

                // Displaying hmeng inputs in the various grids

                // Some controllers may be used differently. In case this version is opened on 1.x control.
                // Checks that input doesn't pass the controller bounderies.
                if (hmeng.Particles[0].C1 > (double)SelectC1.Maximum)
                    SelectC1.Value = SelectC1.Maximum;
                else if (hmeng.Particles[0].C1 < (double)SelectC1.Minimum)
                    SelectC1.Value = SelectC1.Minimum;
                else
                    SelectC1.Value = (decimal)hmeng.Particles[0].C1;

                // Values are clamped into each control's range, unlike the restore from memory. A
                // stored C1 of 7 with a maximum of 5 shows as 5; the engine keeps 7 until the next
                // doSolve reads the controls.
                if (hmeng.Particles[0].C2 > (double)SelectC2.Maximum)
                    SelectC2.Value = SelectC2.Maximum;
                else if (hmeng.Particles[0].C2 < (double)SelectC2.Minimum)
                    SelectC2.Value = SelectC2.Minimum;
                else
                    SelectC2.Value = (decimal)hmeng.Particles[0].C2;


                // Mass is clamped like C1 and C2.
                if (hmeng.Particles[0].Mass > (double)SelectMass.Maximum)
                    SelectMass.Value = SelectMass.Maximum;
                else if (hmeng.Particles[0].Mass < (double)SelectMass.Minimum)
                    SelectMass.Value = SelectMass.Minimum;
                else
                    SelectMass.Value = (decimal)hmeng.Particles[0].Mass;


                // Particle count is clamped to the control's 5 to 30 range.
                if (hmeng.Number_of_Particles > SelectParticles.Maximum)
                    SelectParticles.Value = SelectParticles.Maximum;
                else if (hmeng.Number_of_Particles < SelectParticles.Minimum)
                    SelectParticles.Value = SelectParticles.Minimum;
                else
                    SelectParticles.Value = hmeng.Number_of_Particles;

                // The speed limit is clamped to its control's range.
                if (hmeng.SpeedLimit > (double)SelectSpeedLimit.Maximum)
                    SelectSpeedLimit.Value = SelectSpeedLimit.Maximum;
                else if (hmeng.SpeedLimit < (double)SelectSpeedLimit.Minimum)
                    SelectSpeedLimit.Value = SelectSpeedLimit.Minimum;
                else
                    SelectSpeedLimit.Value = (decimal)hmeng.SpeedLimit;

                // The speed increase factor is clamped to its control's range.
                if (hmeng.SpeedLimitIncreaseFactor > (double)SelectSpeedFactor.Maximum)
                    SelectSpeedFactor.Value = SelectSpeedFactor.Maximum;
                else if (hmeng.SpeedLimitIncreaseFactor < (double)SelectSpeedFactor.Minimum)
                    SelectSpeedFactor.Value = SelectSpeedFactor.Minimum;
                else
                    SelectSpeedFactor.Value = (decimal)hmeng.SpeedLimitIncreaseFactor;


                // Generations are clamped to the control's range.
                if (hmeng.Generations > SelectGenerations.Maximum)
                    SelectGenerations.Value = SelectGenerations.Maximum;
                else if (hmeng.Generations < SelectGenerations.Minimum)
                    SelectGenerations.Value = SelectGenerations.Minimum;
                else
                    SelectGenerations.Value = hmeng.Generations;

                // Stall is clamped to the control's range.
                if (hmeng.Stall > SelectStall.Maximum)
                    SelectStall.Value = SelectStall.Maximum;
                else if (hmeng.Stall < SelectStall.Minimum)
                    SelectStall.Value = SelectStall.Minimum;
                else
                    SelectStall.Value = hmeng.Stall;

                // Fresh unparented radio buttons that record the loaded mode for doSolve and
                // InputBox.
                Internal_Form = new RadioButton();
                External_Form = new RadioButton();
                Wizcon_Form = new RadioButton();

                // Internal 1 marks external mode, so FitnessFunction takes the sample text that
                // doSolve recognises.
                if (hmeng.Internal == 1)
                {
                    if (External_Form != null) External_Form.Checked = true;
                    // The text box exists only if an InputBox has been opened before.
                    if (Inputtext != null)
                    {
                        // An open-once text box shows the sample text and is locked, as in
                        // InputBox.
                        Inputtext.Text = "This is an example for a use of an external fitness function. The function used is minimal square roots for the distance from a moving target coordinate. In order to enter your fitness function, press 'internal'. You may use an external fitness function (not computed by the HiveMind engine), when using the HiveMind dll in your application. note that when using the time-variant fitness function, finetune is disabled.";
                        Inputtext.Enabled = false;
                    }
                    FitnessFunction = "This is an example for a use of an external fitness function. The function used is minimal square roots for the distance from a moving target coordinate. In order to enter your fitness function, press 'internal'. You may use an external fitness function (not computed by the HiveMind engine), when using the HiveMind dll in your application. note that when using the time-variant fitness function, finetune is disabled.";
                }
                else
                {
                    // Modes 0 and 2 take the engine's stored text: an expression, or a Python file
                    // name for mode 2.
                    FitnessFunction = hmeng.FitnessFunctionString;

                    // Mode 2 checks the Python radio; any other mode checks Internal.
                    if (hmeng.Internal == 2)
                    {
                        if (Wizcon_Form != null)
                            Wizcon_Form.Checked = true;
                    }
                    else
                    {
                        if (Internal_Form != null) Internal_Form.Checked = true;
                    }

                    if (Inputtext != null)
                    {
                        // An existing input box shows the loaded text and is editable.
                        Inputtext.Text = FitnessFunction;
                        Inputtext.Enabled = true;
                    }
                }


                // The maximize flag and the connection and distribution radios are set from the
                // loaded engine.
                if (hmeng.IsMaximize) IsMaximize.Checked = true; else IsMaximize.Checked = false;
                if (hmeng.Connection == HiveMindDefenitions.ConnectionType.Ferris) SelectFenris.Checked = true;
                if (hmeng.Connection == HiveMindDefenitions.ConnectionType.Ferris_Center) SelectFenrisCenter.Checked = true;
                if (hmeng.Connection == HiveMindDefenitions.ConnectionType.Groups) SelectGroups.Checked = true;
                if (hmeng.Connection == HiveMindDefenitions.ConnectionType.RandomConnected) SelectRandomConnection.Checked = true;
                if (hmeng.Distribution == HiveMindDefenitions.DistributionType.Random) SelectRandom.Checked = true;
                if (hmeng.Distribution == HiveMindDefenitions.DistributionType.Regular) SelectRegular.Checked = true;

                // Displaying hmeng inputs in the grids - End


                // Displays the last solution found for these parameters and draws the plot data
                updateGlobalVectors();
                // Prints the loaded engine's solution when it has one.
                if (hmeng.SolutionFound != null)
                {
                    Solution_for_Display = hmeng.SolutionFound;
                    // Prints it at once, since the timer is stopped.
                    DisplaySolution();
                }

                // A saved fine-tune result is printed right away.
                if (hmeng.FineTuneSolution != null)
                {
                    HandleFineTune(hmeng.FineTuneSolution);
                    // Called directly because the timer is stopped and would not poll the flag.
                    SteepestDescentEnded();
                }

                ///Creating Solution Logger
                Logger = new HiveMindLogger(hmeng);

                /// Linking logger to hmeng
                hmeng.Log(Logger);
                // Subscribes only the fine-tune event, so a Finetune run on the loaded engine
                // reports back.
                hmeng.Finetune_Found_Event += new HiveMindEngine.Finetune_Found(HandleFineTune);
                // Loads the engine's counters into the progress fields.
                UpdateProgressData(hmeng.currentgen, hmeng.currentstall, hmeng.curcrowding, hmeng.SolutionScore);

                // The new logger records the fitness text and mode, which a later restore from
                // memory reads.
                Logger.FitnessFunction = hmeng.FitnessFunctionString;

                // Stores the engine's mode number (0, 1 or 2) on the logger.
                Logger.FitnessFunctionState = hmeng.Internal;

                // The same clean-and-validate sequence as dosave, now on the loaded grids.
                CheckVariables();
                CheckConstants();
                CheckConstraints();
                doCheckInputs();
                // The check result sets the buttons and, when valid, refreshes the engine inputs.
                if (InputsAreOK)
                {
                    setButtonsStates(1);
                    updateGlobalVectors();
                }
                else
                {
                    setButtonsStates(0);
                }
            }
        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        private void dgConstraints_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
         
        }

        /// <summary>
        /// Deletes variable rows whose cells are all null or blank, where blank means "", one space
        /// or three spaces.
        /// </summary>
        private void CheckVariables()
        {
            try
            {
                // Up to 20 rows can be marked; the catch below ends the method silently on any
                // error.
                int[] marked = new int[20];
                int num = 0;
                // Skips the grid's new-row line.
                for (int i = 0; i < (dgDimensions.Rows.Count - 1); i++)
                {
                    if (dgDimensions[0, i].Value != null)
                    {
                        // Name present but blank, and minimum and maximum both null or blank.
                        if (((dgDimensions[0, i].Value.Equals("")) || dgDimensions[0, i].Value.Equals(" ") || dgDimensions[0, i].Value.Equals("   ")))
                        {
                            if ((dgDimensions[1, i].Value == null || (dgDimensions[1, i].Value.Equals("")) || dgDimensions[1, i].Value.Equals(" ") || dgDimensions[1, i].Value.Equals("   ")))
                            {
                                if ((dgDimensions[2, i].Value == null || (dgDimensions[2, i].Value.Equals("")) || dgDimensions[2, i].Value.Equals(" ") || dgDimensions[2, i].Value.Equals("   ")))
                                {
                                    marked[num] = i;
                                    num++;
                                }
                            }
                        }
                    }

                    // The cases below cover a null name combined with each null/blank mix of
                    // minimum and maximum.
                    if (dgDimensions[0, i].Value == null)
                    {
                        if ((dgDimensions[2, i].Value != null) && (dgDimensions[1, i].Value != null))
                        {
                            // Both bounds present but blank.
                            if ((dgDimensions[1, i].Value.Equals("")) || dgDimensions[1, i].Value.Equals(" ") || (dgDimensions[1, i].Value.Equals("   ")))
                            {
                                if (((dgDimensions[2, i].Value.Equals("")) || dgDimensions[2, i].Value.Equals(" ") || dgDimensions[2, i].Value.Equals("   ")))
                                {
                                    marked[num] = i;
                                    num++;
                                }
                            }
                        }

                        // Only the minimum is present, and it is blank.
                        if ((dgDimensions[2, i].Value == null) && (dgDimensions[1, i].Value != null))
                        {
                            if ((dgDimensions[1, i].Value.Equals("")) || dgDimensions[1, i].Value.Equals(" ") || (dgDimensions[1, i].Value.Equals("   ")))
                            {
                                marked[num] = i;
                                num++;
                            }
                        }

                        // Only the maximum is present, and it is blank.
                        if ((dgDimensions[2, i].Value != null) && (dgDimensions[1, i].Value == null))
                        {
                            if ((dgDimensions[2, i].Value.Equals("")) || dgDimensions[2, i].Value.Equals(" ") || (dgDimensions[2, i].Value.Equals("   ")))
                            {
                                marked[num] = i;
                                num++;
                            }

                        }
                        // All three cells null.
                        if ((dgDimensions[2, i].Value == null) && (dgDimensions[1, i].Value == null))
                        {

                            marked[num] = i;
                            num++;

                        }
                    }
                }
                // Deleting from the last marked row, so earlier indices stay valid
                for (int i = num - 1; i >= 0; i--)
                {
                    // Deletes from the last marked row backward, so the earlier indices stay
                    // valid.
                    dgDimensions.Rows.RemoveAt(marked[i]);
                }
            }
            catch (Exception)
            { }
        }
        // In case the user requests to delete rows - delete them
        private void CheckConstants()
        {
            // Deletes constant rows whose name and value are both null or blank, where blank means
            // "", one space or three spaces.
            try
            {
                // Marks all the blank rows in order to delete them after the act is completed.
                int[] marked = new int[20];
                int num = 0;
                for (int i = 0; i < (dgConsts.Rows.Count - 1); i++)
                {
                    if (dgConsts[0, i].Value != null)
                    {
                        if (dgConsts[1, i].Value != null)
                        {
                            // Both name and value present and both blank.
                            if (((dgConsts[0, i].Value.Equals("")) || dgConsts[0, i].Value.Equals(" ") || dgConsts[0, i].Value.Equals("   ")) && ((dgConsts[1, i].Value.Equals("")) || dgConsts[1, i].Value.Equals(" ") || dgConsts[1, i].Value.Equals("   ")))
                            {
                                marked[num] = i;
                                num++;
                            }
                        }
                        else
                        {
                            // Name present and blank, value null.
                            if (dgConsts[0, i].Value.Equals("") || dgConsts[0, i].Value.Equals(" ") || dgConsts[0, i].Value.Equals("   "))
                            {
                                marked[num] = i;
                                num++;
                            }
                        }
                    }

                    if (dgConsts[0, i].Value == null)
                    {
                        {
                            // Name null, value present and blank.
                            if ((dgConsts[1, i].Value != null))
                            {
                                if ((dgConsts[1, i].Value.Equals("")) || (dgConsts[1, i].Value.Equals(" ")) || (dgConsts[1, i].Value.Equals("   ")))
                                {
                                    marked[num] = i;
                                    num++;
                                }
                            }
                        }
                        // Name and value both null.
                        if (dgConsts[1, i].Value == null)
                        {
                            marked[num] = i;
                            num++;
                        }
                    }
                }
                // The act of deleting the marked rows, from the last one:
                for (int i = num - 1; i >= 0; i--)
                {
                    // Deletes backward so the remaining marked indices stay correct.
                    dgConsts.Rows.RemoveAt(marked[i]);
                }
            }
            catch (Exception)
            {

            }
        }

        private void CheckConstraints()
        {
            try
            {
                // Up to LOGMAXIMUM constraint rows can be marked.
                int[] marked = new int[LOGMAXIMUM];
                int num = 0;
                // Skips the grid's new-row line.
                for (int i = 0; i < (dgConstraints.Rows.Count - 1); i++)
                {

                    if (dgConstraints[0, i].Value != null)
                    {
                        // A constraint of "", one space or three spaces is removed.
                        if (((dgConstraints[0, i].Value.Equals("")) || dgConstraints[0, i].Value.Equals(" ") || dgConstraints[0, i].Value.Equals("   ")))
                        {
                            marked[num] = i;
                            num++;
                        }
                    }
                    // Empty constraint cells are removed.
                    if (dgConstraints[0, i].Value == null)
                    {
                        marked[num] = i;
                        num++;
                    }
                }

                for (int i = num - 1; i >= 0; i--)
                {
                    // Deletes backward so earlier marked indices stay correct.
                    dgConstraints.Rows.RemoveAt(marked[i]);
                }
            }
            catch (Exception)
            {
            }
        }

        private void dgConstraints_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Locks the actions while a constraint is edited.
                setButtonsStates(0);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        private void dgConstraints_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Removes blank constraints, then validates the variable and constant grids;
                // constraint text itself is not checked.
                CheckConstraints();
                doCheckInputs();

                // The check result decides the buttons and whether the engine inputs are
                // refreshed.
                if (InputsAreOK)
                {
                    setButtonsStates(1);
                    updateGlobalVectors();
                }
                else
                {
                    setButtonsStates(0);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void HiveMindForm_Resize(object sender, EventArgs e)
        {
            // Keeps the logo centred in the graph box at every size.
            centerLogoBox();
            // Redraws only when a run has progressed past generation 0, because the chart sizes
            // are computed from GraphBox.
            if ((hmeng != null) && (hmeng.currentgen != 0))
            {
                // Uses the current axis selections.
                int dimension1 = ComboDimension1.SelectedIndex;
                int dimension2 = ComboDimension2.SelectedIndex;     // Second axis

                // Selecting which plot to plot.
                if (SurfaceView.Checked) displayContourPlot(dimension1, dimension2);
                if (MotionView.Checked) displayXYplot(dimension1, dimension2);
                if (ConvergenceView.Checked) displayChart();
            }
        }

        private void centerLogoBox()
        {
            int logo_x, logo_y;

            // Centres the logo in the graph box. With a 607x407 box and a 262x242 logo: (303 -
            // 131, 203 - 121) = (172, 82).
            System.Drawing.Size AreaSize = GraphBox.Size;

            // Integer division on both halves.
            logo_x = (AreaSize.Width / 2 - LogoBox.Size.Width / 2);
            logo_y = (AreaSize.Height / 2 - LogoBox.Size.Height / 2);

            LogoBox.Location = new System.Drawing.Point(logo_x, logo_y);
        }

        private void ConvergenceView_CheckedChanged(object sender, EventArgs e)
        {
            // The best-score chart uses no dimensions, so the axis combos are disabled while it is
            // selected.
            if (ConvergenceView.Checked)
            {
                ComboDimension1.Enabled = false;
                ComboDimension2.Enabled = false;
            }
            else
            {
                // The motion and surface views need both axis selections.
                ComboDimension1.Enabled = true;
                ComboDimension2.Enabled = true;
            }
        }

        private void saveSolutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu counterpart of the toolbar Save button.
            dosave();
        }

        private void loadSolutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu counterpart of the toolbar Load button.
            doload();
        }

        /// <summary>
        /// Builds and runs a separate three-variable engine with bounds -10 to 10, minimizing,
        /// Ferris connection, 200 generations and stall 100. Its event handlers are empty, and it
        /// does not touch the form's fields.
        /// </summary>
        public void simplesolve_test()
        {
            // Given Lower Bounderies
            double[] mint2 =
            {
	            -10, -10, -10
            };



            // Given Upper Bounderies
            double[] maxt2 =
            {
	            10, 10, 10
            };



            // Maxmize?
            bool Isit2 = false;

            // The function
            string str2 = "(D1)*(D1)+Math.sin((D2))+Math.pow((D1)+(D2)+(D3),2);";

            // iterations
            int gen = 200;

            //stalling
            int stal = 100;








            // Initiating The Engine
            HiveMindEngine h = new HiveMindEngine(3, mint2, maxt2, Isit2);
            // Connections are built before the events are subscribed and the run starts.
            h.DoConnections(HiveMindDefenitions.ConnectionType.Ferris);

            // Both events go to empty handlers, so the run produces no display.
            h.Solution_Found_Event += new HiveMindEngine.Solution_Found(Display_Solution_Hive);
            h.Progress_Update_Event += new HiveMindEngine.Progress_Update(ProgressUpdate_Hive);

            // The expression is passed to the engine as a string.
            h.SetFitnessFunction(str2);

            // 200 generations, stall cap 100, and 0 as the third argument, as in doSolve.
            h.Solve(gen, stal, 0);
        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        public void Display_Solution_Hive(Solution s)
        {

        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        public void ProgressUpdate_Hive(int currentgeneration, int currentstall, double crowding, double solutionscore)
        {

        }


        private void genMachineCodeFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Static engine call.
            HiveMindEngine.Generate_Machine_Code_File();
        }

        private void setWorkingDirectoryFunc(object sender, EventArgs e)
        {
            // Folder picker for the directory the engine uses.
            FolderBrowserDialog newdialog = new FolderBrowserDialog();
            // The result is not checked. On cancel SelectedPath is empty, Directory.Exists returns
            // false, and nothing is set.
            newdialog.ShowDialog();
            string mypath = newdialog.SelectedPath;
            // Only an existing folder is passed to the engine.
            if (Directory.Exists(mypath))
            {
                HiveMindEngine.setWorkingDirectory(mypath);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Toolbar Help.
            StartHelp();
        }

        private void StartHelp()
        {
            // Any failure in opening the manual is ignored.
            try
            {
                // Opens the online manual through OpenLink.
                OpenLink("http://www.vendor.example/hiveminddocs/HiveMindManual.pdf");
            }
            catch (Exception) { }
        }

        public void OpenLink(String sUrl)
        {
            try
            {
                // Hands the address to the shell, which opens it with the associated program.
                System.Diagnostics.Process.Start(sUrl);
            }
            catch (Exception exp)
            {
                // The type name is compared as a string. A Win32Exception is ignored; any other
                // error falls back to starting IExplore.exe with the address.
                if (exp.GetType().ToString() != "System.ComponentModel.Win32Exception")
                    try
                    {
                        // Starts IExplore.exe with the address as its argument.
                        System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("IExplore.exe", sUrl);
                        System.Diagnostics.Process.Start(psi);
                        psi = null;
                    }
                    catch (Exception)
                    {
                        // Shown only when the fallback also fails.
                        System.Windows.Forms.MessageBox.Show("Could Not Open Help");
                    }
            }
        }

        private void ReadWriteStream(StreamReader readStream, StreamWriter writeStream)
        {
            // Copies characters in 256-character blocks.
            int Length = 256;
            Char[] buffer = new Char[Length];
            // Read returns 0 at the end of the stream, which ends the loop.
            int bytesRead = readStream.Read(buffer, 0, Length);

            // write the required bytes 
            while (bytesRead > 0)
            {
                // Writes only the characters actually read in this pass.
                writeStream.Write(buffer, 0, bytesRead);
                bytesRead = readStream.Read(buffer, 0, Length);
            }
            // Closes both streams, including the one the caller passed in.
            readStream.Close();
            writeStream.Close();
        }
        public static void CopyStream(Stream input, Stream output)
        {
            // Copies in 8 KB blocks until Read returns 0. Neither stream is closed, and both stay
            // at their end positions.
            byte[] buffer = new byte[8 * 1024];
            int len;
            while ((len = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                // Writes only the bytes actually read in this pass.
                output.Write(buffer, 0, len);
            }
        }

        // Allows the user to specify a soft time limit. The engine is going to interface the user soon after a solution is found, or after the time limit
        // relative to his result invocation has exceeded - whichever comes first.
        // Disables the quicksolve checkbox input controller.
        private void Is_QuickSolve_CheckedChanged(object sender, EventArgs e)
        {
            // The time-limit chooser is enabled only while QuickSolve is checked; doSolve reads it
            // only in that case.
            if (Is_QuickSolve.Checked)
            {
                QuickSolve_TimeLimit_Chooser.Enabled = true;
            }
            else
            {
                QuickSolve_TimeLimit_Chooser.Enabled = false;
            }
        }

        private void registrationForNorraTroUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a separate registration window without blocking this form.
            ElneNoRegister frmElneNo = new ElneNoRegister();
            frmElneNo.Show();
        }

        private void genMachineCodeFileToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Opens the registration-file window without blocking this form.
            frmGenMachineCodeFile frmGenMCF = new frmGenMachineCodeFile();
            frmGenMCF.Show();
        }

        private void setWorkingDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same folder picker CheckWorkingDirectory opens at load.
            setWorkingDirectoryFunc(null, null);
        }

    }
}
