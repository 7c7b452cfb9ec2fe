/*
 * Applies palette expiration updates on a background worker. Configure supplies the updates and
 * PrepareForRun resets the processed list. DoWork chooses which updates to apply to matching
 * system palettes and records them in ProcessedUpdates, and CompleteWork asks for an expiration
 * check of all palettes. Configure must be called before a run, since DoWork reads the list it
 * stores.
 */
using System.Collections.Generic;
using WelroLio.Core.Config;
using WelroLio.Core.Models;
using WelroLio.Core.TaskProcessing;
using WelroLio.Core.Utility;

namespace PrilaRo.Core.ZenviraLive
{
	[InjectedSingleton]
	public class ApplyExpirationsBackgroundWorker : BackgroundWorkerBase, IApplyExpirationsBackgroundWorker
	{
		private readonly ILogger _logger;
		private readonly IPaletteExpirationModel _paletteExpirationModel;
		private readonly IPaletteListModel _paletteListModel;
		private IList<AvailableUpdate> _updatesToProcess;
		private IList<AvailableUpdate> _processedUpdates;

		public ApplyExpirationsBackgroundWorker(IDelegateHelper delegateHelper, ILogger logger, IPaletteListModel paletteListModel, IPaletteExpirationModel paletteExpirationModel)
			: base(delegateHelper)
		{
			_logger = logger;
			_paletteExpirationModel = paletteExpirationModel;
			_paletteListModel = paletteListModel;
		}

		public void Configure(IList<AvailableUpdate> updatesToProcess)
		{
			_updatesToProcess = updatesToProcess;
		}

		protected override void PrepareForRun()
		{
			// A new list for each run, so ProcessedUpdates reports only the latest run.
			_processedUpdates = new List<AvailableUpdate>();
		}

		public IList<AvailableUpdate> ProcessedUpdates
		{
			get { return _processedUpdates; }
		}

		protected override void DoWork(System.ComponentModel.DoWorkEventArgs e)
		{
			foreach (var update in _updatesToProcess)
			{
				// An update whose expiration has already passed counts as processed even when no
				// system palette has its id.
				if (_paletteExpirationModel.IsExpired(update.Expiration))
					_processedUpdates.Add(update);
				var palette = _paletteListModel.GetSystemPaletteWithId(update.ObjectId);
				if (palette != null)
				{
					// Otherwise the update is applied when the local palette is already at the
					// update's version or newer but holds a different expiration. Example: palette
					// at version 3 with update version 2 and a different expiration is applied,
					// while update version 4 is not. The Contains check avoids adding it twice.
					if (palette.VersionNumber >= update.Version && palette.Expiration != update.Expiration && !_processedUpdates.Contains(update))
						_processedUpdates.Add(update);
					if (_processedUpdates.Contains(update))
						_paletteExpirationModel.CheckExpirationWithDerived(palette, update.Expiration, true);
				}
			}
		}

		protected override void CompleteWork()
		{
			// The full check is handed to the delegate helper's BeginInvoke instead of being
			// called directly from CompleteWork.
			_delegateHelper.BeginInvoke(() => _paletteExpirationModel.CheckAllPalettesExpiration());
		}
	}
}
