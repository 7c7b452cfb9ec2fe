/*
 * Backs the dialog that edits one Delta E tolerance in place. Configure must be called first to
 * set Tolerance and snapshot its values; after that, every property reads and writes straight
 * through to that tolerance. Save only closes the dialog with a true result, because the changes
 * are already applied. Cancel writes the snapshot back and closes with false. The save command is
 * enabled only while the view's typed name is non-empty, and the view's ToleranceNameEdited event
 * makes the command check that again.
 */
using System.Collections.Generic;
using System.Windows.Input;
using PrilaRo.Properties;
using WelroLio.Core;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Models;
using WelroLio.UI.Core;
using WelroLio.UI.Models;

namespace PrilaRo.Views
{
    public class EditDeltaEToleranceViewModel : ViewReferencingModel<IEditDeltaEToleranceView>, IEditDeltaEToleranceViewModel
    {
        private readonly IDeltaEToleranceListModel _deltaEToleranceListModel;
        private readonly ICommandHandler _commandHandler;
        private readonly IDeltaECalculationNameConverter _converter;
        private IList<string> _deltaECalculations;
        private string _deltaECalculation;
        private double _displayThreshold;
        private double _bridgeThreshold;
        private double _lConstant;
        private double _cConstant;
        private double _hConstant;
        private string _name;

        public EditDeltaEToleranceViewModel(IEditDeltaEToleranceView view, IDeltaEToleranceListModel deltaEToleranceListModel, ICommandHandler commandHandler, IDeltaECalculationNameConverter converter) : base(view)
        {
            _deltaEToleranceListModel = deltaEToleranceListModel;
            _commandHandler = commandHandler;
            _converter = converter;
            // The command's CanFinishEdit is checked again on every keystroke in the name box;
            // reading SaveCommand here creates the command early.
            View.ToleranceNameEdited += () => _commandHandler.RaiseCanExecuteChanged(SaveCommand);
        }

        /// <summary>
        /// The snapshot fields are filled here and read back only by Cancel. The calculation is
        /// kept as its display string and converted back on restore.
        /// </summary>
        public void Configure(IDeltaETolerance tolerance)
        {
            Tolerance = tolerance;
            _deltaECalculation = _converter.GetDeltaEStringFromEnum(tolerance.DeltaECalculation);
            _name = tolerance.Name;
            _bridgeThreshold = tolerance.BridgeGamutThreshold;
            _displayThreshold = tolerance.DisplayGamutThreshold;
            _lConstant = tolerance.LConstant;
            _cConstant = tolerance.CConstant;
            _hConstant = tolerance.HConstant;
        }

        public IDeltaETolerance Tolerance { get; private set; }

        public IList<string> DeltaECalculationsList
        {
            // The list is built once, on first read, from the tolerances in the list model at that
            // time.
            get { return _deltaECalculations ?? (_deltaECalculations = DeltaECalculations()); }
        }

        private IList<string> DeltaECalculations()
        {
            _deltaECalculations = new List<string>();
            foreach (IDeltaETolerance deltaETolerance in _deltaEToleranceListModel.Tolerances)
            {
                // Each calculation's display string is kept once, in order of first appearance:
                // tolerances using A, B, A give the list A, B.
                if (!_deltaECalculations.Contains(_converter.GetDeltaEStringFromEnum(deltaETolerance.DeltaECalculation)))
                    _deltaECalculations.Add(_converter.GetDeltaEStringFromEnum(deltaETolerance.DeltaECalculation));
            }
            return _deltaECalculations;
        }

        public string DeltaECalculation
        {
            get { return _converter.GetDeltaEStringFromEnum(Tolerance.DeltaECalculation); }
            set
            {
                // Changing the calculation can change which of the L, C and H constants are
                // editable, so the flags and the values are announced to the view again.
                Tolerance.DeltaECalculation = _converter.GetDeltaCalculationFromString(value);
                UpdateProperties();
            }
        }

        public bool IsLConstantEditable { get { return Tolerance.IsLConstantEditable; } }

        public bool IsCConstantEditable { get { return Tolerance.IsCConstantEditable; } }

        public bool IsHConstantEditable { get { return Tolerance.IsHConstantEditable; } }

        public double DisplayThreshold
        {
            get { return Tolerance.DisplayGamutThreshold; }
            set { Tolerance.DisplayGamutThreshold = value; }
        }

        public double BridgeThreshold
        {
            get { return Tolerance.BridgeGamutThreshold; }
            set { Tolerance.BridgeGamutThreshold = value; }
        }

        public double LConstant
        {
            get { return Tolerance.LConstant; }
            set
            {
                // While the current calculation makes a constant read-only, writes to it are
                // ignored; the C and H setters follow the same rule.
                if (IsLConstantEditable)
                    Tolerance.LConstant = value;
            }
        }

        public double CConstant
        {
            get { return Tolerance.CConstant; }
            set
            {
                if (IsCConstantEditable)
                    Tolerance.CConstant = value;
            }
        }

        public double HConstant
        {
            get { return Tolerance.HConstant; }
            set
            {
                if (IsHConstantEditable)
                    Tolerance.HConstant = value;
            }
        }

        public string Name
        {
            get { return Tolerance.Name; }
            set { Tolerance.Name = value; }
        }

        public bool CanFinishEdit(object o)
        {
            // This checks the name typed in the view, not Tolerance.Name, so the save command
            // follows the text box.
            return !string.IsNullOrEmpty(View.ToleranceName);
        }

        private ICommand _saveCommand;
        public ICommand SaveCommand 
        {
            get { return _saveCommand ?? (_saveCommand = _commandHandler.CreateCommand(Save, CanFinishEdit)); }
        }

        private void Save(object obj)
        {
            // No values are copied here, because the property setters have already written them to
            // Tolerance.
            View.DialogResult = true;
            View.Close();
        }

        private ICommand _cancelCommand;
        public ICommand CancelCommand
        {
            get { return _cancelCommand ?? (_cancelCommand = _commandHandler.CreateCommand(Cancel)); }
        }

        private void Cancel(object obj)
        {
            Tolerance.Name = _name;
            // The calculation is restored before the constants, so the editability checks below
            // use the restored calculation. A constant that is read-only under that calculation
            // keeps its current value.
            Tolerance.DeltaECalculation = _converter.GetDeltaCalculationFromString(_deltaECalculation);
            Tolerance.DisplayGamutThreshold = _displayThreshold;
            Tolerance.BridgeGamutThreshold = _bridgeThreshold;
            if (IsLConstantEditable)
                Tolerance.LConstant = _lConstant;
            if (IsCConstantEditable)
                Tolerance.CConstant = _cConstant;
            if (IsHConstantEditable)
                Tolerance.HConstant = _hConstant;
            View.DialogResult = false;
            View.Close();
        }

        private void UpdateProperties()
        {
            NotifyPropertyChanged("IsLConstantEditable");
            NotifyPropertyChanged("IsCConstantEditable");
            NotifyPropertyChanged("IsHConstantEditable");
            NotifyPropertyChanged("LConstant");
            NotifyPropertyChanged("CConstant");
            NotifyPropertyChanged("HConstant");
        }
    }
}
