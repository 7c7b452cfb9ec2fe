/*
 * Fits one parameter X by damped Gauss–Newton least squares, so that the single value returned by
 * IBestMatchCore.f moves toward a target of zero. NonLinearLeastSqrFit drives each pass. It
 * evaluates f at the current X and gets a forward-difference derivative from df. It forms the
 * normal equations with MaTxMa and MtxV, solves them with GaussEl, clips the step to the bounds of
 * X, then halves the step while the squared residual grows. The p-prefixed arrays are instance
 * fields that every pass and every call reuses as scratch space instead of reallocating them.
 */
using System;

namespace ATSIICore.BestMatch
{
	internal class BestMatchWorker
	{
		#region Private Variables

		//
		// Working variables
		//
		private double[] pXplus;
		private double[] pYplus;
		private double[] pXalt;
		private double[] pYalt;
		private double[] pDYdXj;
		private double[] pA;
		private double[] pDYdXjSumX;
		private double[] pN;
		private double[] pDYalt;
		private double[] pDYaltT;
		private double[] pDeltaX;
		private int[] pT1;
		private int[] pT2;
		private double[] pYneu;
		private double[] pDYneu;
		private double[] pDeltaY;

		#endregion

		/// <summary>
		/// Each buffer has length 1, which is enough only for the one parameter and one output that
		/// NonLinearLeastSqrFit sets up.
		/// </summary>
		public BestMatchWorker()
		{
			//
			// Initialization
			//
			pXplus = new Double[1];
			pYplus = new Double[1];
			pXalt = new Double[1];
			pYalt = new Double[1];
			pDYdXj = new Double[1];
			pA = new Double[1];
			pDYdXjSumX = new Double[1];
			pN = new Double[1];
			pDYalt = new Double[1];
			pDYaltT = new Double[1];
			pDeltaX = new Double[1];
			pT1 = new Int32[1];
			pT2 = new Int32[1];
			pYneu = new Double[1];
			pDYneu = new Double[1];
			pDeltaY = new Double[1];
		}

		//Sum of vector
		private static double SumV(double[] vx, double N)
		{
			double SumV = 0;
			for (int ii1 = 0; ii1 < N; ii1++)
			{
				SumV += vx[ii1];
			}
			;
			return SumV;
		}

		//Copy vector
		private static void CopyVector(double[] vA, double[] vB, int n)
		{
			for (int ij = 0; ij < n; ij++)
			{
				vA[ij] = vB[ij];
			}
		}

		//vx := vy - vz in C
		private static void VSubV(double[] vx, double[] vy, double[] vz, int N)
		{
			for (int ii = 0; ii < N; ii++)
			{
				vx[ii] = vy[ii] - vz[ii];
			}
		}

		//Multiply vector with a constant k in C
		private static void KxV(double[] vx, double k, int N)
		{
			for (int ii = 0; ii < N; ii++)
			{
				vx[ii] *= k;
			}
		}

		// Multiply vectors in C
		private static void VxV(double[] vx, double[] vy, int N)
		{
			for (int ii = 0; ii < N; ii++)
			{
				vx[ii] *= vy[ii];
			}
		}

		//Matrix times Vector in C
		private static void MtxV(double[] vy, double[] mA, double[] vx, int rA, int cA)
		{
			int ij, ii;
			int h0, h1;

			// Reads mA as rA rows by cA columns stored row by row, and produces its transpose
			// times vx: for each column ii, h1 steps down that column by cA while h0 walks vx, so
			// vy receives cA entries.
			for (ii = 0; ii < cA; ii++)
			{
				h0 = 0;
				h1 = ii;
				double h2 = 0;
				for (ij = 0; ij < rA; ij++)
				{
					h2 += mA[h1] * vx[h0++];
					h1 += cA;
				}
				vy[ii] = h2;
			}
		}

		/// <summary>
		/// Forward-difference derivative of f with respect to X[j]. Y must already hold f(X),
		/// because the result is (f(X + h1) − Y) / h1; pXplus and pYplus are overwritten.
		/// </summary>
		private void df(double[] X, int DimX, double[] Y, int DimY, double axDiffFactor, double[] dXmin, int j,
			double[] dYdXj, IBestMatchCore core)
		{
			CopyVector(pXplus, X, DimX);
			// Step size is axDiffFactor·|X[j]| but never below dXmin[j]: with 0.01 and 0.001, X[j]
			// = 2 gives 0.02 and X[j] = 0.05 gives 0.001.
			double h1 = axDiffFactor * Math.Abs(X[j]);
			if (h1 < dXmin[j])
			{
				h1 = dXmin[j];
			}
			pXplus[j] += h1;
			core.f(pXplus, pYplus, DimY);
			VSubV(dYdXj, pYplus, Y, DimY);
			KxV(dYdXj, 1 / h1, DimY);
		}

		//Init vector with constant k
		private static void InitV(double[] vx, double k, int N)
		{
			for (int ii = 0; ii < N; ii++)
			{
				vx[ii] = k;
			}
		}

		//N = TransposeMatrix(A) x (A)
		private static void MaTxMa(double[] mA, int rA, int cA, double[] mAtA)
		{
			int i, j;
			int k = 0; /* index of new position within the new Matrix mAtA; */
			// Only the upper triangle (i <= k2) is summed. Each sum is written at row-major
			// position k = i·cA + k2 and mirrored to k1 = k2·cA + i, so mAtA ends up as a
			// symmetric cA×cA matrix.
			for (i = 0; i < cA; i++)
			{
				int k1 = i;
				for (int k2 = 0; k2 < cA; k2++)
				{
					int h0 = i;
					int h2 = k2;
					if (i <= k2)
					{
						double h1 = 0;
						for (j = 0; j < rA; j++)
						{
							h1 += mA[h0] * mA[h2];
							h0 += cA;
							h2 += cA;
						}
						mAtA[k] = h1;
						if (i != k2)
						{
							mAtA[k1] = h1;
						}
					}
					k++;
					k1 += cA;
				}
			}
		}

		//Dot product
		private static double DotProd(double[] vx, double[] vy, int N)
		{
			double DotProd = 0;
			for (int ii = 0; ii < N; ii++)
			{
				DotProd += vx[ii] * vy[ii];
			}
			return DotProd;
		}

		//Solution of vy = mA * vx
		private static bool GaussEl(double[] vy, double[] mA, double[] vx, int n, int[] t1, int[] t2)
		{
			// Returns true only when a zero pivot stops the elimination, and false after the
			// solution has been written to vx.
			bool GaussEl = false;
			int ni, k, l;
			int n2;
			double m, ham;

			k = 0;
			// t1 holds the start offset of each logical row in mA, and t2 holds that row's index
			// into vy. Rows are swapped by exchanging these entries, so mA and vy never move,
			// though both are modified in place.
			for (ni = 0; ni < n; ni++)
			{
				t1[ni] = k;
				k += n;
				t2[ni] = ni;
			}

			for (ni = 0; ni < n; ni++)
			{
				int ip0 = ni;
				// Partial pivoting: picks the row with the largest absolute entry in column ni
				// among the rows not yet eliminated.
				for (k = ni + 1; k < n; k++)
				{
					if (Math.Abs(mA[t1[k] + ni]) > Math.Abs(mA[t1[ip0] + ni]))
					{
						ip0 = k;
					}
				}
				if (mA[t1[ip0] + ni] != 0)
				{
					n2 = t1[ni];
					t1[ni] = t1[ip0];
					t1[ip0] = n2;

					n2 = t2[ni];
					t2[ni] = t2[ip0];
					t2[ip0] = n2;

					for (k = ni + 1; k < n; k++)
					{
						m = -mA[t1[k] + ni] / mA[t1[ni] + ni];
						for (l = ni + 1; l < n; l++)
						{
							mA[t1[k] + l] += m * mA[t1[ni] + l];
						}
						vy[t2[k]] += m * vy[t2[ni]];
					}
				}
				else
				{
					return true;
				}
			}

			// Back substitution from the last row. vx is indexed by column, so it needs no
			// unpermuting.
			for (ni = n - 1; ni >= 0; ni--)
			{
				ham = vy[t2[ni]];
				for (l = ni + 1; l < n; l++)
				{
					ham -= vx[l] * mA[t1[ni] + l];
				}
				vx[ni] = ham / mA[t1[ni] + ni];
			}

			return GaussEl;
		}

		public bool NonLinearLeastSqrFit(IBestMatchCore core, double[] Xneu,
			ref double rxDeltaYneuYzielQuadr)
		{
			// Yziel is the target output. It is left at 0, so the fit looks for f(X) = 0.
			double[] Yziel = new Double[1];
			/* Input: */
			int DimY = 1;
			// Y is a per-output weight of 1.0, applied to both the derivative rows and the
			// residuals.
			double[] Y = new Double[DimY];
			Y[0] = 1.0;

			/* additional Input: */
			int DimX = 1;
			bool[] Xmask = new Boolean[DimX];
			Xmask[0] = true;
			double[] Xmin = new Double[DimX];
			Xmin[0] = 0.1;
			double[] Xmax = new Double[DimX];
			Xmax[0] = 10.0;
			// The value −1 switches off the limits on the sum of X. dosXmin, dosXmax and trres are
			// then false, so this setup never enters the suppressStep paths.
			double xmin = -1.0;
			double xmax = -1.0;
			const double axDiffFactor = 0.01;
			double[] dXmin = new Double[DimX];
			dXmin[0] = 0.001;

			bool NonLinearLeastSqrFit = false;
			const int iterationCount = 15;

			/* Output: */
			rxDeltaYneuYzielQuadr = 0.0;

			const double Xplus = -1.0;
			const double epsilon = 0.0004;
			const bool LasStehnEinzeln = false;

			double sXneu;

			/* Abfragen */
			bool dosXmin = (xmin != -1.0);
			bool dosXmax = (xmax != -1.0);

			/* Korrektur der Startwerte, falls kleiner XminBerechnung .. */
			if (Xneu[0] < Xmin[0])
				Xneu[0] = Xmin[0];

			if (Xneu[0] > Xmax[0])
				Xneu[0] = Xmax[0];

			sXneu = SumV(Xneu, DimX);

			int DimX2 = 0;
			for (int ii1 = 0; ii1 < DimX; ii1++)
			{
				if (Xmask[ii1])
				{
					DimX2++;
				}
			}

			const bool wantsStep = true;
			const int pPositiveIndex = -1;

			bool trres = dosXmin || dosXmax;

			bool suppressStep = false;
			int lastSingleVarry = -1;
			int varryToReplace = -1;

			if (trres && xmin == xmax)
			{
				for (int ii = 0; ii < DimX; ii++)
				{
					if (Xmask[ii])
					{
						varryToReplace = ii;
						suppressStep = true;
						break;
					}
				}
			}

			bool finished = false;
			bool start = false;
			int loop = 0;

			while (!finished)
			{
				// loop takes the values 0 to 15 before this check trips, allowing at most 16
				// passes. The 17th returns true, the same value a converged fit returns.
				if (loop++ > iterationCount)
				{
					NonLinearLeastSqrFit = true;
					return NonLinearLeastSqrFit;	/* if you repeat this too often --> ERROR */
				}

				CopyVector(pXalt, Xneu, DimX);

				core.f(pXalt, pYalt, DimY);

				int kl = 0;
				if (!suppressStep)
				{
					// Builds pA as DimY rows by DimX2 columns, one column per masked parameter,
					// each entry weighted by Y.
					for (int ii = 0; ii < DimX; ii++)
					{
						if (Xmask[ii])
						{
							df(pXalt, DimX, pYalt, DimY, axDiffFactor, dXmin, ii, pDYdXj, core);

							int ij = kl;
							for (int ip = 0; ip < DimY; ip++)
							{
								pA[ij] = Y[ip] * pDYdXj[ip];
								ij += DimX2;
							}
							kl++;
						}
					}
				}
				else
				{
					df(pXalt, DimX, pYalt, DimY, axDiffFactor, dXmin, varryToReplace, pDYdXjSumX,
						core);

					Xmask[varryToReplace] = false;
					DimX2--;

					for (int ii = 0; ii < DimX; ii++)
					{
						if (Xmask[ii])
						{
							df(pXalt, DimX, pYalt, DimY, axDiffFactor, dXmin, ii, pDYdXj, core);

							int ij = kl;
							for (int ip = 0; ip < DimY; ip++)
							{
								pA[ij] = Y[ip] * (pDYdXj[ip] - pDYdXjSumX[ip]);
								ij += DimX2;
							}
							kl++;
						}
					}
				}

				// Normal equations: pN = AᵀA and pDYaltT = Aᵀ·(target − f(Xalt))·weight. Solving
				// pN·pDeltaX = pDYaltT gives the Gauss–Newton step.
				MaTxMa(pA, DimY, DimX2, pN);

				VSubV(pDYalt, Yziel, pYalt, DimY);
				VxV(pDYalt, Y, DimY);
				MtxV(pDYaltT, pA, pDYalt, DimY, DimX2);
				bool error2 = false;

				// When AᵀA is 0 (f is flat here), GaussEl is skipped and pDeltaX keeps whatever
				// the previous pass or call left in it, which is 0 at first.
				if (pN[0] != 0)
				{
					error2 = GaussEl(pDYaltT, pN, pDeltaX, DimX2, pT1, pT2);
				}

				if (error2)
				{
					// A failed solve returns false.
					return NonLinearLeastSqrFit;
				}

				if (suppressStep)
				{
					double h = -SumV(pDeltaX, DimX2);
					for (int ii = DimX2 - 1; ii >= 0; ii--)
					{
						pDeltaX[ii + 1] = pDeltaX[ii];
					}
					pDeltaX[0] = h;
					Xmask[varryToReplace] = true;
					DimX2++;
				}

				double quot = 1;
				int iCorrectVarry = -1;
				kl = 0;
				if (Xmask[0])
				{
					Xneu[0] = pDeltaX[0] + pXalt[0];
					// Out-of-range trial: tripp is the fraction of the step that reaches the
					// bound. For example, Xalt = 9 with a step of 4 gives 13 > 10, so tripp = (10
					// − 9) / 4 = 0.25.
					if (Xneu[0] < Xmin[0] || Xneu[0] > Xmax[0])
					{
						double tripp;

						if (Xneu[0] < Xmin[0])
						{
							tripp = ((Xmin[0] - pXalt[0]) / pDeltaX[0]);
						}
						else
						{
							tripp = ((Xmax[0] - pXalt[0]) / pDeltaX[0]);
						}
						if (tripp <= quot)
						{
							quot = tripp;
							iCorrectVarry = 0;
						}
						// A step that cannot move at all before hitting the bound (fraction under
						// 1e-6) removes the parameter from the mask, leaving DimX2 at 0.
						if (tripp < 0.000001f)
						{
							Xmask[0] = false;
							DimX2--;
						}
					}
					kl++;
				}

				bool minOrMaxViolated = false;

				if (trres && !suppressStep)
				{
					sXneu = SumV(Xneu, DimX);
				}

				if (dosXmin && sXneu < xmin && !suppressStep)
				{
					double tripp = (xmin - SumV(pXalt, DimX)) / SumV(pDeltaX, DimX2);
					if (tripp < quot)
					{
						quot = tripp;
						minOrMaxViolated = true;
					}
				}

				if (dosXmax && sXneu > xmax && !suppressStep)
				{
					double tripp = ((xmax - SumV(pXalt, DimX)) / SumV(pDeltaX, DimX2));
					if (tripp < quot)
					{
						quot = tripp;
						minOrMaxViolated = true;
					}
				}

				bool ljhh = false;
				// quot < 1 means the step was clipped. ljhh records this so the convergence test
				// below is skipped for the clipped trial.
				if (quot < 1)
				{
					ljhh = true;
					// A fraction near zero cancels the step and puts X back at Xalt. Otherwise the
					// step is scaled, so the earlier example lands exactly on 10.
					if (quot < 0.000001f)
					{
						quot = 0;
						InitV(pDeltaX, 0, DimX);
						CopyVector(Xneu, pXalt, DimX);
					}
					else
					{
						KxV(pDeltaX, quot, DimX2);
						kl = 0;
						if (Xmask[0])
						{
							Xneu[0] = pDeltaX[0] + pXalt[0];
							if (Math.Abs(Xneu[0]) < 0.000001f)
							{
								Xneu[0] = 0;
							}
						}
					}
				}

				#region Repeat

				// Squared residual at Xalt. A trial is marked pushup (worse) while its squared
				// residual exceeds this value.
				double DYescalarDYes = DotProd(pDYalt, pDYalt, DimY);
				int loop3 = 0;
				bool pushup = false;

				bool rep;
				bool rx;
				do
				{
					rx = false;

					if (pushup)
					{
						// Each retry halves the step. rx ends the loop once the step is already
						// zero. Clearing ljhh means the convergence test applies to the halved
						// trials.
						loop3++;
						kl = 0;
						bool deltaICloseToZero = true;
						if (Xmask[0])
						{
							if (pDeltaX[0] != 0)
							{
								deltaICloseToZero = false;
							}
							pDeltaX[0] /= 2;
							Xneu[0] = pDeltaX[0] + pXalt[0];
						}

						if (deltaICloseToZero)
						{
							rx = true;
						}

						ljhh = false;
					}

					core.f(Xneu, pYneu, DimY);
					VSubV(pDYneu, pYneu, Yziel, DimY);
					VxV(pDYneu, Y, DimY);

					rxDeltaYneuYzielQuadr = DotProd(pDYneu, pDYneu, DimY);

					pushup = (rxDeltaYneuYzielQuadr > DYescalarDYes);

					if (!ljhh)
					{
						if (LasStehnEinzeln)
						{
							rep = true;
							kl = 0;
							for (int ii = 0; ii < DimX; ii++)
							{
								if (Xmask[ii])
								{
									if (Math.Abs(pDeltaX[kl]) > Xplus * Math.Abs(pXalt[ii])
										&& Math.Abs(pDeltaX[kl]) > Xplus)
									{
										rep = false;
										break;
									}
									kl++;
								}
							}
						}
						else
						{
							// Converged when the squared change in f or the squared residual falls
							// below epsilon (0.0004). For example, f moving from 0.05 to 0.03
							// gives exactly 0.0004 and a residual of 0.0009, so neither is below
							// and another pass follows.
							rep = false;
							VSubV(pDeltaY, pYneu, pYalt, DimY);
							VxV(pDeltaY, Y, DimY);
							double h = DotProd(pDeltaY, pDeltaY, DimY);
							if (h < epsilon || rxDeltaYneuYzielQuadr < epsilon)
							{
								rep = true;
							}
						}
					}
					else
					{
						rep = false;
					}

					if (rep)
					{
						// If convergence is reached on a worse point, Xneu reverts to Xalt so the
						// better point is returned.
						if (pushup)
						{
							CopyVector(Xneu, pXalt, DimX);
						}
					}
				} while (!rep && (pushup && !rx));

				// finished follows rep, but the clipped-step handling below can also set it.
				finished = rep;

				#endregion

				// After a clipped step, the first clip is only remembered in lastSingleVarry. A
				// second consecutive clip on the same parameter, or a zero fraction, takes that
				// parameter out of the mask; with DimX2 at 0 the loop ends and true is returned,
				// for example with X held at 10.
				if (ljhh)
				{
					if (minOrMaxViolated)
					{
						if (start || quot == 0)
						{
							for (int ii = 0; ii < DimX; ii++)
							{
								if (Xmask[ii])
								{
									varryToReplace = ii;
									suppressStep = true;
									break;
								}
							}
						}
						else
						{
							start = true;
						}
						lastSingleVarry = -1;
					}
					else
					{
						if (lastSingleVarry == iCorrectVarry || quot == 0)
						{
							if (quot > 0)
							{
								Xmask[iCorrectVarry] = false;
								DimX2--;
							}
							if (suppressStep)
							{
								for (int ii = 0; ii < DimX; ii++)
								{
									if (Xmask[ii])
									{
										varryToReplace = ii;
										break;
									}
								}
							}
							if (wantsStep && iCorrectVarry != pPositiveIndex && Xneu.Length > iCorrectVarry
								&& Xneu[iCorrectVarry] == 0)
							{
								return NonLinearLeastSqrFit;	/* The problem is probably mathematically insolvable */
							}
						}
						else
						{
							lastSingleVarry = iCorrectVarry;
						}
						start = false;
					}
					if (!suppressStep)
					{
						if (DimX2 <= 0)	/* all variations near zero, no further improvement possible */
						{
							finished = true;
						}
					}
					else
					{
						if (DimX2 <= 1)
						{
							finished = true;
						}
					}
				}
				else
				{
					// An unclipped pass resets the tracking, so only consecutive clips count.
					lastSingleVarry = -1;
					start = false;
				}
			}
			NonLinearLeastSqrFit = true;
			return NonLinearLeastSqrFit;
		}
	}
}
