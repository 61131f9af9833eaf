/*
 * Runs the converter window. The constructor fills the output-format list, and a selection change
 * maps the chosen label to a Forum value held in OutputFormat. The Convert button reads the pasted
 * text and picks a site parser by searching for marker strings. It then passes the parsed Hand and
 * a ConvertSettings to the HandConverter method for the chosen format. The result replaces the
 * output box's text only when it is non-empty, and any exception from parsing or converting is
 * shown in full in a message box.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace HHConverter
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Stays None until a selection is made; with None the format switch matches no case and
        /// the output box keeps its old text.
        /// </summary>
        Forum OutputFormat = Forum.None;
       

        public Form1()
        {
            InitializeComponent();
            // These labels must match the case strings in cmbxOutputFormat_SelectedIndexChanged
            // exactly; a label added here without a matching case maps to no format.
            cmbxOutputFormat.Items.Add("2+2 Forums");
            cmbxOutputFormat.Items.Add("Pocket Fives");
            cmbxOutputFormat.Items.Add("CardRunners");
            cmbxOutputFormat.Items.Add("Facebook");
            cmbxOutputFormat.Items.Add("Intellipoker");
            cmbxOutputFormat.Items.Add("Bet The Pot");
            cmbxOutputFormat.Items.Add("PartTimePoker");
            cmbxOutputFormat.Items.Add("PokerXFactor");
            // Selecting the first item raises SelectedIndexChanged, already wired by
            // InitializeComponent, so OutputFormat starts as TwoPlusTwo rather than None.
            cmbxOutputFormat.SelectedIndex = 0;
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {            
            string clipboardHand = tbInput.Text;            
            Hand hand = new Hand();
            string handConverted = "";
            ConvertSettings settings = new ConvertSettings();
            settings.UseRealPlayerNames = cbRealPlayerNames.Checked;


            // Empty input shows an information box; whitespace-only text is not empty, goes on to
            // detection and ends in the cannot-convert message.
            if (!clipboardHand.Equals(""))
            {
                try
                {          
                        // The checks run in order and the first match wins, so text holding both a
                        // Party header and a PokerStars marker goes to the Party parser; both
                        // capitalisations of the header are accepted.
                        if ((clipboardHand.Contains("***** Hand History for Game")) || (clipboardHand.Contains("***** Hand History For Game")))
                        {
                            hand = SiteParsers.processPartyPokerHand(clipboardHand);
                        }
                        else if ((clipboardHand.Contains("PokerStars Game #")) || (clipboardHand.Contains("PokerStars Hand #")) || (clipboardHand.Contains("POKERSTARS GAME #"))
                        ||(clipboardHand.Contains("PokerStars Home Game #")) || (clipboardHand.Contains("PokerStars Home Game Hand #")) || (clipboardHand.Contains("PokerStars Zoom Hand #")))
                        {
                            hand = SiteParsers.processPokerStarsHand(clipboardHand);
                        }
                        else if (clipboardHand.Contains("<game gamecode=") || (clipboardHand.Contains("DEALER") && clipboardHand.Contains("GAME #") && !clipboardHand.Contains("_GAME")))
                        {
                            // The second form needs both DEALER and GAME #, and any text
                            // containing _GAME is kept out of this branch even when those two
                            // appear.
                            hand = SiteParsers.processIPokerHand(clipboardHand);
                        }
                        else
                        {
                            MessageBox.Show("The hand can't be converted");
                            // Returning here leaves the output box untouched.
                            return;
                        }
                    

                    // handConverted is still empty at this point, so the switch always runs.
                    if (handConverted == "")
                    {
                        // Each case passes the same hand and settings to the converter for the
                        // selected format; an unmatched value leaves handConverted empty.
                        switch (OutputFormat)
                        {
                            case (Forum.TwoPlusTwo):
                                handConverted = HandConverter.ConvertToTwoPlusTwo(hand, settings);
                                break;
                            case (Forum.Pocket5):
                                handConverted = HandConverter.ConvertToPocket5(hand, settings);
                                break;
                            case (Forum.Cardrunners):
                                handConverted = HandConverter.ConvertToCardRunners(hand, settings);
                                break;
                            case (Forum.Face):
                                handConverted = HandConverter.ConvertToFacebook(hand, settings);
                                break;
                            case (Forum.Intellipoker):
                                handConverted = HandConverter.ConvertToIntelliPoker(hand, settings);
                                break;
                            case (Forum.BetThePot):
                                handConverted = HandConverter.ConvertToBetThePot(hand, settings);
                                break;
                            case (Forum.PartTime):
                                handConverted = HandConverter.ConvertToPartTime(hand, settings);
                                break;
                            case (Forum.PokerXFactor):
                                handConverted = HandConverter.ConvertToPokerXFactor(hand, settings);
                                break;                            
                            default:
                                break;
                        }
                    }
                    


                    if (!handConverted.Equals("")) tbOutput.Text = handConverted;
                }
                catch (Exception ex)
                {
                    // ex.ToString() includes the exception type and stack trace as well as the
                    // message.
                    MessageBox.Show(ex.ToString());
                }
            }
            else
            {
                MessageBox.Show("No Hand to convert", "No Hand", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        
       

        private void cmbxOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast to string holds because the constructor adds only strings; an unknown label
            // leaves OutputFormat unchanged.
            switch ((string)cmbxOutputFormat.SelectedItem)
            {
                case("2+2 Forums"):
                    OutputFormat = Forum.TwoPlusTwo;
                    break;
                case("Pocket Fives"):
                    OutputFormat = Forum.Pocket5;
                    break;
                case("CardRunners"):
                    OutputFormat = Forum.Cardrunners;
                    break;
                case("Facebook"):
                    OutputFormat = Forum.Face;
                    break;
                case("Intellipoker"):
                    OutputFormat = Forum.Intellipoker;
                    break;
                case("Bet The Pot"):
                    OutputFormat = Forum.BetThePot;
                    break;
                case("PartTimePoker"):
                    OutputFormat = Forum.PartTime;
                    break;
                case("PokerXFactor"):
                    OutputFormat = Forum.PokerXFactor;
                    break;
                default:
                    break;
            }
        }
    }
}
