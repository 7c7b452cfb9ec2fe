/*
 * Keeps a wide tolerance value in step between a view and a model. The presenter fills the view's
 * minimum, maximum and current value from the model once at construction, then copies the view's
 * value into the model each time the view raises ValueUpdated. The test fixture below checks both
 * steps with hand-written view and model mocks.
 */
namespace ATSIICore.WideTolerance
{
	using NUnit.Framework;

	/// <summary>
	/// WideTolerancePresenter.
	/// </summary>
	public class WideTolerancePresenter
	{
		#region Constructors
		public WideTolerancePresenter(IWideToleranceView view, IWideToleranceModel model)
		{
			m_view = view;
			m_model = model;

			// Values are pushed before the listener is attached, so any ValueUpdated raised while
			// the view is being filled does not reach the model.
			SetInitialValues();
			AttachListeners();
		}
		#endregion

		#region Event Listeners
		private void OnValueUpdated()
		{
			// Reads the value back from the view, because the handler takes no arguments.
			m_model.SetValue(m_view.GetValue());
		}
		#endregion

		#region Methods
		/// <summary>
		/// AttachListeners
		/// </summary>
		private void AttachListeners()
		{
			m_view.ValueUpdated += new AlraLio.Utility.GenericEventHandler(OnValueUpdated);
		}

		/// <summary>
		/// SetInitialValues
		/// </summary>
		private void SetInitialValues()
		{
			m_view.SetMinValue(m_model.GetMinValue());
			m_view.SetMaxValue(m_model.GetMaxValue());
			m_view.SetValue(m_model.GetValue());
		}
		#endregion

		#region Members
		private readonly IWideToleranceModel m_model;
		private readonly IWideToleranceView m_view;
		#endregion
	}

	#region Unit Tests
	/// <summary>
	/// WideTolerancePresenter Test.
	/// </summary>
	[TestFixture()]
	public class WideTolerancePresenterTest
	{
		#region Members
		private WideToleranceModelMock m_modelMock;
		private WideToleranceViewMock m_viewMock;
		#endregion

		#region Test SetUp and TearDown
		/// <summary>
		/// SetUp
		/// </summary>
		[SetUp()]
		public void SetUp()
		{
			m_modelMock = new WideToleranceModelMock();
			m_viewMock = new WideToleranceViewMock();

			// The presenter is not stored; the view mock's ValueUpdated event holds its handler,
			// which keeps it reachable for the tests.
			new WideTolerancePresenter(m_viewMock, m_modelMock);
		}
		#endregion

		#region Tests
		/// <summary>
		/// test_Constructor.
		/// </summary>
		[Test()]
		public void test_Constructor()
		{
			// The expected 1.0, 3.0 and 2.0 are the fixed values WideToleranceModelMock returns.
			Assert.AreEqual(1.0,m_viewMock.m_SetMinValue);
			Assert.AreEqual(3.0,m_viewMock.m_SetMaxValue);
			Assert.AreEqual(2.0,m_viewMock.m_SetValue);
		}

		/// <summary>
		/// testValueUpddate
		/// </summary>
		[Test()]
		public void testValueUpddate()
		{
			// Sets 2.5 on the view and fires the event; the handler must copy 2.5 into the model.
			m_viewMock.m_GetValue = 2.5;
			m_viewMock.FireGenericEventHandler();
			Assert.AreEqual(2.5,m_modelMock.m_SetValue);
		}
		#endregion

		#region Mocks
		/// <summary>
		/// WideToleranceViewMock.
		/// </summary>
		public class WideToleranceViewMock: IWideToleranceView
		{
			public double m_SetMinValue;
			public double m_SetMaxValue;
			public double m_SetValue;
			public double m_GetValue;

			#region IWideToleranceView Members
			public event AlraLio.Utility.GenericEventHandler ValueUpdated;

			#region Properties
			public bool Visible
			{
				get
				{
					// Always reports not visible and ignores writes.
					return false;
				}
				set
				{
				}
			}
			#endregion

			#region Methods
			public void SetMinValue(double d)
			{
				m_SetMinValue = d;
			}

			public void SetMaxValue(double d)
			{
				m_SetMaxValue = d;
			}

			public void SetValue(double d)
			{
				m_SetValue = d;
			}

			public void SetWideToleranceLabelBasedOnBackAndFront(string strFrontOrBack)
			{
				
			}

			public double GetValue()
			{
				return m_GetValue;
			}

			/// <summary>
			/// Raises ValueUpdated by hand; with no subscriber it does nothing.
			/// </summary>
			public virtual void FireGenericEventHandler()
			{
				if(ValueUpdated != null)
				{
					ValueUpdated();
				}
			}
			#endregion
			#endregion
		}

		/// <summary>
		/// WideToleranceModelMock
		/// </summary>
		public class WideToleranceModelMock: IWideToleranceModel
		{
			public double m_SetValue;

			#region IWideToleranceModel Members
			public double GetMinValue()
			{
				return 1.0;
			}

			public double GetMaxValue()
			{
				return 3.0;
			}

			public void SetValue(double dValue)
			{
				m_SetValue = dValue;
			}

			public double GetValue()
			{
				return 2.0;
			}
			#endregion
		}
		#endregion
	}
	#endregion
}
